/*
 * Returns the FabricationAncillaryTypeName6 string held in RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class Holder0245
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName6;
    }
}
