/*
 * Looks up the name of a fabrication connector by its id in the fabrication configuration.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RegionHitTester
    {
        internal static string Invoke(FabricationConfiguration configuration, int connectorId) => configuration.GetFabricationConnectorName(connectorId);
    }
}
