/*
 * Returns the FabricationPartCompareTypeName15 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder050
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName15;
    }
}
