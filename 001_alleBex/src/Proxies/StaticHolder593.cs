/*
 * Reads the EdgeFinder edge selector held by a parallel MEP picker and returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder593
    {
        internal static EdgeSelector GetEdgeFinder(ParallelMepPicker picker) => picker.EdgeFinder;
    }
}
