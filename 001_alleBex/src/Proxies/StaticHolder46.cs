/*
 * Returns the ExtensionResources string LayoutFileErrorTitle as stored, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder46
    {
        internal static string Get() => ExtensionResources.LayoutFileErrorTitle;
    }
}
