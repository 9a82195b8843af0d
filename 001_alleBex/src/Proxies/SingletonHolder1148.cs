/*
 * Reads the SecondConnector stored in a branch route builder's CachedValueType state. Invoke and
 * Call return the same connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1148
    {
        internal static Connector Invoke(BranchRouteBuilder.CachedValueType state) => state.SecondConnector;

        internal static Connector Call(BranchRouteBuilder.CachedValueType state) => state.SecondConnector;
    }
}
