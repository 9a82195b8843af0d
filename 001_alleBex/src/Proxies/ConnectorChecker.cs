/*
 * Tells whether a connector is joined to another one. Its three methods make the same read of
 * IsConnected, so each gives the same answer.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorChecker
    {
        internal static bool Invoke(Connector connector) => connector.IsConnected;

        internal static bool Call(Connector connector) => connector.IsConnected;

        internal static bool IsConnected(Connector connector) => connector.IsConnected;
    }
}
