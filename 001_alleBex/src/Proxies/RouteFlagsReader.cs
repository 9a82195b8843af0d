/*
 * Returns the AccessFlags value held in a branch route builder's PlacementBehavior property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RouteFlagsReader
    {
        internal static AccessFlags Invoke(BranchRouteBuilder builder) => builder.PlacementBehavior;
    }
}
