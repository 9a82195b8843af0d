/*
 * Returns the FabricationAncillaryTypeName12 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class AncillaryTypeNameHolder2
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName12;
    }
}
