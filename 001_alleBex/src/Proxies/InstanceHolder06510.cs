/*
 * Assigns a BranchRouteBuilder.CachedValueType value to the State of a
 * BranchRouteBuilder.ElementNode, replacing the state the node held before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder06510
    {
        internal static void Invoke(BranchRouteBuilder.ElementNode node, BranchRouteBuilder.CachedValueType state) => node.State = state;
    }
}
