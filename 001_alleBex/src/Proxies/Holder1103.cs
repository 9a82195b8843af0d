/*
 * Returns the RevitNameResources.DWFImageQualityName3 display string to callers.
 */
namespace alleBex
{
    internal static class Holder1103
    {
        internal static string Get() => RevitNameResources.DWFImageQualityName3;
    }
}
