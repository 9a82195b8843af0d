/*
 * Returns the FabricationPartCompareTypeName3 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder53
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName3;
    }
}
