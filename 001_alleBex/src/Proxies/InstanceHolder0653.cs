/*
 * Returns the SuppressibleMessagePrefix string from ExtensionResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0653
    {
        internal static string Get() => ExtensionResources.SuppressibleMessagePrefix;
    }
}
