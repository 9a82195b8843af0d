/*
 * Returns the RevitNameResources string ViewTypeName12 unchanged.
 */
namespace alleBex
{
    internal static class Holder17
    {
        internal static string Get() => RevitNameResources.ViewTypeName12;
    }
}
