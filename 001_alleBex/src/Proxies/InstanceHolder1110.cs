/*
 * Reads the ACADVersionName3 name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1110
    {
        internal static string Get() => RevitNameResources.ACADVersionName3;
    }
}
