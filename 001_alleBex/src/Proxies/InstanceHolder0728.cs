/*
 * Returns the FabricationPartCompareTypeName10 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0728
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName10;
    }
}
