/*
 * Returns the FabricationPartCompareTypeName18 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Holder0615
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName18;
    }
}
