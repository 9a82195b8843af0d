/*
 * Returns the RevitNameResources.FabricationPartCompareTypeName25 resource string without any
 * change.
 */
namespace alleBex
{
    internal static class HolderDZ
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName25;
    }
}
