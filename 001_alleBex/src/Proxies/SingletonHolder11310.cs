/*
 * Returns the extension resources' RefreshActiveViewTransactionGroupName string.
 */
namespace alleBex
{
    internal static class SingletonHolder11310
    {
        internal static string Call() => ExtensionResources.RefreshActiveViewTransactionGroupName;
    }
}
