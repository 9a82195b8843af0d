/*
 * Supplies the copy-elements transaction name from ExtensionResources.
 */
namespace alleBex
{
    internal static class CopyTransactionNameHolder
    {
        internal static string Get() => ExtensionResources.CopyElementsTransactionName;
    }
}
