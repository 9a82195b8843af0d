/*
 * Returns the FabricationPartCompareTypeName6 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class InstanceHolder0039
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName6;
    }
}
