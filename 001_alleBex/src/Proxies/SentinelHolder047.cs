/*
 * Returns the FabricationAncillaryUsageTypeName8 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder047
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName8;
    }
}
