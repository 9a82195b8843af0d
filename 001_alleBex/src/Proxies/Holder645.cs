/*
 * Returns the RevitNameResources string DWFImageQualityName2 unchanged.
 */
namespace alleBex
{
    internal static class Holder645
    {
        internal static string Get() => RevitNameResources.DWFImageQualityName2;
    }
}
