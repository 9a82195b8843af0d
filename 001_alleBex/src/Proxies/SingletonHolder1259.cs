/*
 * Returns the FabricationPartCompareTypeName21 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1259
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName21;
    }
}
