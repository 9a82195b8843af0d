/*
 * Returns the RevitNameResources.LayerMappingName1 string.
 */
namespace alleBex
{
    internal static class ServiceHolder97
    {
        internal static string Get() => RevitNameResources.LayerMappingName1;
    }
}
