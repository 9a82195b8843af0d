/*
 * Returns the FabricationPartCompareTypeName27 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder492
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName27;
    }
}
