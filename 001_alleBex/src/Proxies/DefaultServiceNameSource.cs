/*
 * Returns the default service name from the extension resources.
 */
namespace alleBex
{
    internal static class DefaultServiceNameSource
    {
        internal static string Call() => ExtensionResources.DefaultServiceName;
    }
}
