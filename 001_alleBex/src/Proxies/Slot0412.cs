/*
 * Returns the FabricationPartCompareTypeName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot0412
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName1;
    }
}
