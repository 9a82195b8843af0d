/*
 * Returns the DWFImageQualityName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder542
    {
        internal static string Get() => RevitNameResources.DWFImageQualityName1;
    }
}
