/*
 * Returns the ClickedPoint, a Revit XYZ value, held on the given ParallelMepPicker instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder33
    {
        internal static XYZ GetClickedPoint(ParallelMepPicker picker) => picker.ClickedPoint;
    }
}
