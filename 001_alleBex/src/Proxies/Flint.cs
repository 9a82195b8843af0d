/*
 * Reads the State value of a BranchRouteBuilder element node and returns it as a CachedValueType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Flint
    {
        internal static BranchRouteBuilder.CachedValueType Invoke(BranchRouteBuilder.ElementNode node) => node.State;
    }
}
