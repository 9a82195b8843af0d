/*
 * Reads the refresh-properties progress text from the extension resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0949
    {
        internal static string Call() => ExtensionResources.RefreshPropertiesProgressText;
    }
}
