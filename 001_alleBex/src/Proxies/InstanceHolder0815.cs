/*
 * Returns the NoPointExporterText string from ExtensionResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0815
    {
        internal static string Invoke() => ExtensionResources.NoPointExporterText;
    }
}
