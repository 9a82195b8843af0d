/*
 * Returns the ViewTypeName9 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class CalmLedgerHolder
    {
        internal static string Get() => RevitNameResources.ViewTypeName9;
    }
}
