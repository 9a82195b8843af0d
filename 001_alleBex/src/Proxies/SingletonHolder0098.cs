/*
 * Sets the placement behavior flags of a BranchRouteBuilder. Invoke and Apply are identical, and
 * both replace the whole value rather than combining bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0098
    {
        internal static void Invoke(BranchRouteBuilder builder, AccessFlags flags) => builder.PlacementBehavior = flags;

        internal static void Apply(BranchRouteBuilder builder, AccessFlags flags) => builder.PlacementBehavior = flags;
    }
}
