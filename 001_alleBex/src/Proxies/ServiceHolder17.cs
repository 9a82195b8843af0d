/*
 * Returns the FabricationAncillaryTypeName4 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder17
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName4;
    }
}
