/*
 * Returns the RevitNameResources entry FabricationPartCompareTypeName7 on each call.
 */
namespace alleBex
{
    internal static class PartCompareNameHolder
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName7;
    }
}
