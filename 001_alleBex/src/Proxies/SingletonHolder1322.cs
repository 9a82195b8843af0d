/*
 * Removes leading and trailing whitespace, so "  ab " becomes "ab".
 */
namespace alleBex
{
    internal static class SingletonHolder1322
    {
        internal static string Trim(string text) => text.Trim();
    }
}
