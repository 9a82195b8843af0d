/*
 * Reads the body connector id from fabrication connector info.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorReader
    {
        internal static int Invoke(FabricationConnectorInfo info) => info.BodyConnectorId;
    }
}
