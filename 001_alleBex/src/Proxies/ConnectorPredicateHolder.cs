using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorPredicateHolder
    {
        // The check the connected-element walks pass for each connector: only connected ones count.
        internal static readonly Func<Connector, bool> ConnectorPredicate = connector => connector.IsConnected;
    }
}
