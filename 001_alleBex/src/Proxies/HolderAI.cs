/*
 * Returns the RevitNameResources.FabricationAncillaryTypeName8 resource string without any change.
 */
namespace alleBex
{
    internal static class HolderAI
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName8;
    }
}
