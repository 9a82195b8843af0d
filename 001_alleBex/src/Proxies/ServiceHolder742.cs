/*
 * Returns the RevitNameResources.RasterQualityTypeName1 string.
 */
namespace alleBex
{
    internal static class ServiceHolder742
    {
        internal static string Get() => RevitNameResources.RasterQualityTypeName1;
    }
}
