/*
 * Returns the FabricationPartCompareTypeName26 string from RevitNameResources on each call.
 */
namespace alleBex
{
    internal static class RhoVault
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName26;
    }
}
