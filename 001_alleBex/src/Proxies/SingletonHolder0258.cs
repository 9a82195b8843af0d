/*
 * Returns the FabricationPartCompareTypeName9 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0258
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName9;
    }
}
