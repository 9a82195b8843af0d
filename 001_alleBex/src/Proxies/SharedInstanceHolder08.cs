/*
 * Returns the RevitNameResources.RasterQualityTypeName4 string.
 */
namespace alleBex
{
    internal static class SharedInstanceHolder08
    {
        internal static string Get() => RevitNameResources.RasterQualityTypeName4;
    }
}
