/*
 * Returns the FabricationAncillaryUsageTypeName6 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder02310
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName6;
    }
}
