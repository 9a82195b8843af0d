/*
 * Returns the RevitNameResources.FabricationPartCompareTypeName11 resource string without any
 * change.
 */
namespace alleBex
{
    internal static class HolderEchoTwo
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName11;
    }
}
