/*
 * Returns the string stored under the RelatedElementsTransactionName resource each time it is
 * called.
 */
namespace alleBex
{
    internal static class StaticHolder093
    {
        internal static string Invoke() => Properties.Resources.RelatedElementsTransactionName;
    }
}
