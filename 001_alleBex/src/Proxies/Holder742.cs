/*
 * All four methods upper-case the text using invariant-culture rules, so the result does not
 * depend on the user's locale. For example, "pipe" becomes "PIPE", and "i" becomes "I" even under
 * a Turkish culture.
 */
namespace alleBex
{
    internal static class Holder742
    {
        internal static string Invoke(string text) => text.ToUpperInvariant();

        internal static string Call(string text) => text.ToUpperInvariant();

        internal static string Get(string text) => text.ToUpperInvariant();

        internal static string Normalize(string text) => text.ToUpperInvariant();
    }
}
