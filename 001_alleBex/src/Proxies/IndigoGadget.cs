/*
 * Returns a BranchRouteBuilder's Branches, a list of RouteTrace; Call and Invoke are two names for
 * reading that same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IndigoGadget
    {
        internal static List<RouteTrace> Call(BranchRouteBuilder builder) => builder.Branches;

        internal static List<RouteTrace> Invoke(BranchRouteBuilder builder) => builder.Branches;
    }
}
