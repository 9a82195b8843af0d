/*
 * Returns the FabricationPartCompareTypeName12 entry from the shared name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder09611
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName12;
    }
}
