/*
 * Returns the FabricationPartCompareTypeName2 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Holder0465
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName2;
    }
}
