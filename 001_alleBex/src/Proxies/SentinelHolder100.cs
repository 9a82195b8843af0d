/*
 * Reads the builder's PlacementFromEnd; SentinelHolder033 writes the matching PlacementFromStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder100
    {
        internal static double Read(BranchRouteBuilder builder) => builder.PlacementFromEnd;
    }
}
