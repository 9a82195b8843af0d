/*
 * Stores a point as the ClickedPoint of a parallel MEP picker, replacing any earlier point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder83
    {
        internal static void SetClickedPoint(ParallelMepPicker picker, XYZ point) => picker.ClickedPoint = point;
    }
}
