/*
 * Counts the connectors in the array as a 64-bit length.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorArrayLengthReader
    {
        internal static long CountConnectors(Connector[] connectors) => connectors.LongLength;
    }
}
