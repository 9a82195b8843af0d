/*
 * Returns the FabricationPartCompareTypeName19 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class Host040
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName19;
    }
}
