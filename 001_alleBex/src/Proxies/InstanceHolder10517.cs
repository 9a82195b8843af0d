/*
 * Reads the ACAObjectPreferenceName2 display name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder10517
    {
        internal static string Get() => RevitNameResources.ACAObjectPreferenceName2;
    }
}
