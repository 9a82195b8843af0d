/*
 * Returns the FabricationAncillaryTypeName10 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class AncillaryTypeNameHolder1
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName10;
    }
}
