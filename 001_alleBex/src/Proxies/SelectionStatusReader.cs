/*
 * Returns the Priority stored in a branch route builder's FailureReason, as RunnerStatusReader
 * does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelectionStatusReader
    {
        internal static Priority Call(BranchRouteBuilder builder) => builder.FailureReason;
    }
}
