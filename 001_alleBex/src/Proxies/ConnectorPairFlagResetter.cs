/*
 * Resets the tuple of a connector pair, an id array and a flag to its default. Both connectors and
 * the array become null, and the flag becomes false.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorPairFlagResetter
    {
        internal static void ResetConnectorPairWithFlag(ref ((Connector, Connector, ElementId[]), bool) result) => result = default;
    }
}
