using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02310
    {
        /// <summary>
        /// Custom predicate used when deciding branching between run pairs.
        /// </summary>
        internal static RunPairTest Call(BranchRouteBuilder builder) => builder.CustomBranchingPredicate;
    }
}
