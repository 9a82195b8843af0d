/*
 * Returns the FabricationPartCompareTypeName23 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class ZoneLocator
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName23;
    }
}
