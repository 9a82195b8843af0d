/*
 * Returns the RevitNameResources string IFCVersionName6 unchanged.
 */
namespace alleBex
{
    internal static class Holder402
    {
        internal static string Get() => RevitNameResources.IFCVersionName6;
    }
}
