/*
 * Sets the Route property of a BranchRouteBuilder.ElementNode to the given BranchRoute, with no
 * other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder946
    {
        internal static void Invoke(BranchRouteBuilder.ElementNode node, BranchRoute route) => node.Route = route;
    }
}
