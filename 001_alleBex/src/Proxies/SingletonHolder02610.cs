/*
 * Returns the FabricationAncillaryUsageTypeName2 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder02610
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName2;
    }
}
