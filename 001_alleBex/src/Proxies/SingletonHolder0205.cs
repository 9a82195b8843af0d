/*
 * Returns the DWFImageQualityName4 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0205
    {
        internal static string Get() => RevitNameResources.DWFImageQualityName4;
    }
}
