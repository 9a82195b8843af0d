/*
 * Returns the FirstConnector held by a BranchRouteBuilder.CachedValueType. Invoke and Call read
 * the same property and differ only in name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0748
    {
        internal static Connector Invoke(BranchRouteBuilder.CachedValueType state) => state.FirstConnector;

        internal static Connector Call(BranchRouteBuilder.CachedValueType state) => state.FirstConnector;
    }
}
