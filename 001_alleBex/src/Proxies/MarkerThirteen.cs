/*
 * Returns the ConnectorSet held by the connector's AllRefs property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MarkerThirteen
    {
        internal static ConnectorSet Invoke(Connector connector) => connector.AllRefs;
    }
}
