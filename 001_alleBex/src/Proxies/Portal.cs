/*
 * Returns the RevitNameResources entry FabricationAncillaryTypeName11 on each call.
 */
namespace alleBex
{
    internal static class Portal
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName11;
    }
}
