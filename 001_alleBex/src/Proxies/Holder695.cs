/*
 * Returns the View held by the parallel MEP picker, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder695
    {
        internal static View GetView(ParallelMepPicker picker) => picker.View;
    }
}
