/*
 * Reads the FabricationAncillaryTypeName3 name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1148
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName3;
    }
}
