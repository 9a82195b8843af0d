/*
 * Sets the route's Branch to the given RouteTrace, replacing whatever trace it held before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TraceAssigner
    {
        internal static void Invoke(BranchRoute route, RouteTrace trace) => route.Branch = trace;
    }
}
