/*
 * Returns the RevitNameResources string PageOrientationTypeName2 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1172
    {
        internal static string Get() => RevitNameResources.PageOrientationTypeName2;
    }
}
