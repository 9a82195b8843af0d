/*
 * Returns the InitialSelection element array of a branch route builder, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0655
    {
        internal static Element[] Call(BranchRouteBuilder builder) => builder.InitialSelection;
    }
}
