/*
 * Returns the IFCVersionName1 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder1122
    {
        internal static string Get() => RevitNameResources.IFCVersionName1;
    }
}
