/*
 * Returns whether a branch route builder is in single placement mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BasaltFalcon
    {
        internal static bool Invoke(BranchRouteBuilder builder) => builder.IsSinglePlacementMode;
    }
}
