/*
 * Returns the resource string FabricationPartCompareTypeName13.
 */
namespace alleBex
{
    internal static class Dowel
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName13;
    }
}
