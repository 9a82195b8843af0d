/*
 * Returns the RevitNameResources.FabricationPartCompareTypeName22 string.
 */
namespace alleBex
{
    internal static class SharedInstanceHolder65
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName22;
    }
}
