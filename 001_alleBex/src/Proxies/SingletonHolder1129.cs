/*
 * Returns the FabricationPartCompareTypeName24 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1129
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName24;
    }
}
