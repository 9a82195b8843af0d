/*
 * Returns the NavisworksCoordinatesName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot066
    {
        internal static string Get() => RevitNameResources.NavisworksCoordinatesName1;
    }
}
