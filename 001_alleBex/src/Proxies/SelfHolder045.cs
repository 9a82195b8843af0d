/*
 * Returns the FabricationAncillaryTypeName7 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder045
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName7;
    }
}
