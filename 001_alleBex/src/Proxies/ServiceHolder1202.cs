/*
 * Invoke and Call both return the connector pair's InsideSelection connector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder1202
    {
        internal static Connector Invoke(ConnectorPair pair) => pair.InsideSelection;

        internal static Connector Call(ConnectorPair pair) => pair.InsideSelection;
    }
}
