/*
 * Returns the FabricationAncillaryTypeName5 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder05811
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName5;
    }
}
