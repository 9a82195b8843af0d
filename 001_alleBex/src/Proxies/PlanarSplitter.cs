/*
 * Returns the RevitNameResources entry FabricationAncillaryTypeName1 on each call.
 */
namespace alleBex
{
    internal static class PlanarSplitter
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName1;
    }
}
