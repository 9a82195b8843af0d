/*
 * Assigns the given double to the builder's PlacementFromStart property, with no range check or
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder033
    {
        internal static void Apply(BranchRouteBuilder builder, double width) => builder.PlacementFromStart = width;
    }
}
