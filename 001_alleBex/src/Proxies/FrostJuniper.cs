/*
 * Assigns the given run-pair test to the branch route builder's CustomBranchingPredicate property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FrostJuniper
    {
        internal static void Apply(BranchRouteBuilder builder, RunPairTest pairTest) => builder.CustomBranchingPredicate = pairTest;
    }
}
