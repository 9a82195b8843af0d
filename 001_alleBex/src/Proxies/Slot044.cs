/*
 * Returns the FabricationPartCompareTypeName17 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot044
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName17;
    }
}
