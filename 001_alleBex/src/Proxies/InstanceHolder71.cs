/*
 * Compares two strings ordinally and case-sensitively through four methods with identical bodies.
 * Two nulls count as equal; null against any non-null string gives false; "Abc" against "abc"
 * gives false.
 */
namespace alleBex
{
    internal static class InstanceHolder71
    {
        internal static bool Call(string first, string second) => string.Equals(first, second);

        internal static bool Create(string first, string second) => string.Equals(first, second);

        internal static bool Invoke(string first, string second) => string.Equals(first, second);

        internal static bool AreEqual(string first, string second) => string.Equals(first, second);
    }
}
