/*
 * Reads the builder's PreviousPlacementOffset value as a double, with no conversion applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder077
    {
        internal static double Invoke(BranchRouteBuilder builder) => builder.PreviousPlacementOffset;
    }
}
