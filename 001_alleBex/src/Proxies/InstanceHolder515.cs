/*
 * Returns the LayoutFileErrorText string from ExtensionResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder515
    {
        internal static string Get() => ExtensionResources.LayoutFileErrorText;
    }
}
