/*
 * Reads the height of a connector, in Revit's internal length units.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorSizeReader
    {
        internal static double Invoke(Connector connector) => connector.Height;
    }
}
