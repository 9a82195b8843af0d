/*
 * Returns the placement handler delegate of a branch route builder; the delegate takes a
 * PlacementContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder049
    {
        internal static Action<PlacementContext> Invoke(BranchRouteBuilder builder) => builder.PlacementHandler;
    }
}
