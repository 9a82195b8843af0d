/*
 * Returns the RevitNameResources.RasterQualityTypeName3 display name string to callers.
 */
namespace alleBex
{
    internal static class Holder1062
    {
        internal static string Get() => RevitNameResources.RasterQualityTypeName3;
    }
}
