/*
 * Both methods return the builder's CachedElementInfo, a dictionary from element ID to
 * BranchRouteBuilder.ElementNode, and do no other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder154
    {
        internal static Dictionary<ElementId, BranchRouteBuilder.ElementNode> Call(BranchRouteBuilder builder) => builder.CachedElementInfo;

        internal static Dictionary<ElementId, BranchRouteBuilder.ElementNode> Invoke(BranchRouteBuilder builder) => builder.CachedElementInfo;
    }
}
