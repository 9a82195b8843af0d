/*
 * Stores a Priority value as the FailureReason of a branch route builder, replacing any earlier
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder844
    {
        internal static void Invoke(BranchRouteBuilder builder, Priority reason) => builder.FailureReason = reason;
    }
}
