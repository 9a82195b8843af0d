/*
 * Returns the RevitNameResources string IFCVersionName7 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1132
    {
        internal static string Get() => RevitNameResources.IFCVersionName7;
    }
}
