/*
 * Returns the RevitNameResources string ViewTypeName6 unchanged.
 */
namespace alleBex
{
    internal static class Holder802
    {
        internal static string Get() => RevitNameResources.ViewTypeName6;
    }
}
