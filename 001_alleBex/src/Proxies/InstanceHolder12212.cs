/*
 * Compares two strings ordinally, and two nulls count as equal.
 */
namespace alleBex
{
    internal static class InstanceHolder12212
    {
        internal static bool Call(string first, string second) => string.Equals(first, second);
    }
}
