/*
 * Returns the GenerateSpoolViewsTransactionName text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder48
    {
        internal static string Invoke() => Properties.Resources.GenerateSpoolViewsTransactionName;
    }
}
