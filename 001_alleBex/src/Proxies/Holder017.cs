/*
 * Returns the StoreDataProfilesTransactionFormat string from the project resources.
 */
namespace alleBex
{
    internal static class Holder017
    {
        internal static string Call() => Properties.Resources.StoreDataProfilesTransactionFormat;
    }
}
