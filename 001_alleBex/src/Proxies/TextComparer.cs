/*
 * Compares two strings ordinally and case-sensitively; two nulls are equal, null and text are not.
 */
namespace alleBex
{
    internal static class TextComparer
    {
        internal static bool Invoke(string first, string second) => string.Equals(first, second);
    }
}
