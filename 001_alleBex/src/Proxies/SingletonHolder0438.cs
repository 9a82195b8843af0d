/*
 * Stores the previous placement offset on a BranchRouteBuilder, replacing the earlier offset
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0438
    {
        internal static void Invoke(BranchRouteBuilder builder, double offset) => builder.PreviousPlacementOffset = offset;
    }
}
