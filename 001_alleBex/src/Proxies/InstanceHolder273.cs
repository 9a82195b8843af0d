/*
 * Returns the connector domain type of a fabrication part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder273
    {
        internal static ConnectorDomainType Invoke(FabricationPart part) => part.DomainType;
    }
}
