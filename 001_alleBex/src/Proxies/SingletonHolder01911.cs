/*
 * Returns the RefreshPropertiesTransactionNameFormat string, not yet formatted.
 */
namespace alleBex
{
    internal static class SingletonHolder01911
    {
        internal static string Call() => ExtensionResources.RefreshPropertiesTransactionNameFormat;
    }
}
