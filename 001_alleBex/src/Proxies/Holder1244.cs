/*
 * Gets the fabrication-specific information that describes a Revit connector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1244
    {
        internal static FabricationConnectorInfo Invoke(Connector connector) => connector.GetFabricationConnectorInfo();
    }
}
