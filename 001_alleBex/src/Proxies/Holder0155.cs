/*
 * Returns the Runs array of a route trace. Call, Invoke and Evaluate are identical and
 * interchangeable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0155
    {
        internal static BranchRoute[] Call(RouteTrace trace) => trace.Runs;

        internal static BranchRoute[] Invoke(RouteTrace trace) => trace.Runs;

        internal static BranchRoute[] Evaluate(RouteTrace trace) => trace.Runs;
    }
}
