/*
 * Reads the placement offset distance stored on a branch route builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Oasis
    {
        internal static double Invoke(BranchRouteBuilder builder) => builder.PlacementOffset;
    }
}
