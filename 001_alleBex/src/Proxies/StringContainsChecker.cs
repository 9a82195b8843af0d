/*
 * Three identically working methods test whether value occurs in text with an ordinal,
 * case-sensitive search; an empty value always matches and a null text throws.
 */
namespace alleBex
{
    internal static class StringContainsChecker
    {
        internal static bool Invoke(string text, string value) => text.Contains(value);

        internal static bool Call(string text, string value) => text.Contains(value);

        internal static bool Contains(string text, string value) => text.Contains(value);
    }
}
