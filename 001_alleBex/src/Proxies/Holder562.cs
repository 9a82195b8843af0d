/*
 * Returns the RevitNameResources string FabricationAncillaryUsageTypeName1 unchanged.
 */
namespace alleBex
{
    internal static class Holder562
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName1;
    }
}
