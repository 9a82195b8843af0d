/*
 * Reads the FabricationAncillaryUsageTypeName4 name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder10615
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName4;
    }
}
