/*
 * Assigns the builder's PlacementHandler, a callback that takes a PlacementContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Cairn2
    {
        internal static void Apply(BranchRouteBuilder builder, Action<PlacementContext> handler) => builder.PlacementHandler = handler;
    }
}
