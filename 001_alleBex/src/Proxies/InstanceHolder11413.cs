/*
 * Reads the refresh-model transaction group name from the extension resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11413
    {
        internal static string Call() => ExtensionResources.RefreshModelTransactionGroupName;
    }
}
