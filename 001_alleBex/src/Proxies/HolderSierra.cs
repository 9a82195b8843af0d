/*
 * Returns the RevitNameResources.FabricationPartCompareTypeName8 resource string without any
 * change.
 */
namespace alleBex
{
    internal static class HolderSierra
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName8;
    }
}
