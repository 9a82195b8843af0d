/*
 * Returns the RevitNameResources.IFCVersionName11 string.
 */
namespace alleBex
{
    internal static class SharedInstanceHolder105
    {
        internal static string Get() => RevitNameResources.IFCVersionName11;
    }
}
