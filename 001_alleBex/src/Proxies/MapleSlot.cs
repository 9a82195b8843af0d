/*
 * Returns the FabricationAncillaryTypeName13 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class MapleSlot
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName13;
    }
}
