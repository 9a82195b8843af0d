/*
 * Returns the ExtensionResources.YesText string.
 */
namespace alleBex
{
    internal static class SharedHolder71
    {
        internal static string Invoke() => ExtensionResources.YesText;
    }
}
