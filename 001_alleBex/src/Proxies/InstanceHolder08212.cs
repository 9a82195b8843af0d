/*
 * Sets CurrentPlacementOffset on a BranchRouteBuilder to the given offset, replacing the builder's
 * previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder08212
    {
        internal static void Invoke(BranchRouteBuilder builder, double offset) => builder.CurrentPlacementOffset = offset;
    }
}
