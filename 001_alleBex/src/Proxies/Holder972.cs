/*
 * Returns the RevitNameResources.IFCVersionName5 resource string without any change.
 */
namespace alleBex
{
    internal static class Holder972
    {
        internal static string Get() => RevitNameResources.IFCVersionName5;
    }
}
