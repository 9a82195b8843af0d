/*
 * Returns the RevitNameResources entry FabricationPartCompareTypeName5 on each call.
 */
namespace alleBex
{
    internal static class Parapet
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName5;
    }
}
