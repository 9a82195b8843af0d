/*
 * Returns the string RevitNameResources.FabricationAncillaryTypeName2, read on each call to Get.
 */
namespace alleBex
{
    internal static class StaticHolder974
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName2;
    }
}
