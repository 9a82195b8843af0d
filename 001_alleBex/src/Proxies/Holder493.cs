/*
 * Returns the RevitNameResources string ViewTypeName22 unchanged.
 */
namespace alleBex
{
    internal static class Holder493
    {
        internal static string Get() => RevitNameResources.ViewTypeName22;
    }
}
