/*
 * Returns the BranchRoute stored in the element node's Route, read on each call; it holds no copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Texture
    {
        internal static BranchRoute Invoke(BranchRouteBuilder.ElementNode node) => node.Route;
    }
}
