/*
 * Invoke and Call both return the connector's Radius; Revit throws when the connector's shape is
 * not round.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder23
    {
        internal static double Invoke(Connector connector) => connector.Radius;

        internal static double Call(Connector connector) => connector.Radius;
    }
}
