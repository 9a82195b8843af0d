/*
 * Returns the resource name for the refresh-selected-elements transaction group.
 */
namespace alleBex
{
    internal static class Holder1077
    {
        internal static string Call() => ExtensionResources.RefreshSelectedElementsTransactionGroupName;
    }
}
