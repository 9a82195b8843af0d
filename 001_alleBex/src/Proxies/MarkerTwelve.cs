/*
 * Returns the LayerMappingName3 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class MarkerTwelve
    {
        internal static string Get() => RevitNameResources.LayerMappingName3;
    }
}
