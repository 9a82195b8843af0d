/*
 * Returns the MoveElementsTransactionName text from ExtensionResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder735
    {
        internal static string Get() => ExtensionResources.MoveElementsTransactionName;
    }
}
