/*
 * Returns the RevitNameResources string FabricationAncillaryUsageTypeName5 as stored, with no
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder804
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName5;
    }
}
