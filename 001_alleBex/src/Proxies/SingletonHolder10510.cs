/*
 * Sets a branch route builder's PlacementOffset from the given depth value, replacing the previous
 * offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder10510
    {
        internal static void Apply(BranchRouteBuilder builder, double depth) => builder.PlacementOffset = depth;
    }
}
