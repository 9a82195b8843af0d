/*
 * Returns the RasterQualityTypeName2 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Marble
    {
        internal static string Get() => RevitNameResources.RasterQualityTypeName2;
    }
}
