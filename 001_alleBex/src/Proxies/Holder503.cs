/*
 * Returns the RevitNameResources string ViewTypeName1 unchanged.
 */
namespace alleBex
{
    internal static class Holder503
    {
        internal static string Get() => RevitNameResources.ViewTypeName1;
    }
}
