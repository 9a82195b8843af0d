/*
 * Sets the PlacementFromEnd distance of a BranchRouteBuilder to the given height value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MeadowSlot
    {
        internal static void Apply(BranchRouteBuilder builder, double height) => builder.PlacementFromEnd = height;
    }
}
