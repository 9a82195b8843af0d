/*
 * Reads the FailureReason of a branch route builder, typed as Priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PriorityHolder
    {
        internal static Priority Invoke(BranchRouteBuilder builder) => builder.FailureReason;
    }
}
