/*
 * Returns the PlacementFromStart value of a branch route builder as a double.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StartOffsetReader
    {
        internal static double Read(BranchRouteBuilder builder) => builder.PlacementFromStart;
    }
}
