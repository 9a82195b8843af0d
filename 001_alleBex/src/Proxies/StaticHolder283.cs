/*
 * Returns the RevitNameResources string IFCVersionName2 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder283
    {
        internal static string Get() => RevitNameResources.IFCVersionName2;
    }
}
