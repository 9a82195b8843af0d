/*
 * Compares two strings with the static string.Equals, which compares ordinally and is
 * case-sensitive. It returns true when both strings are null, and the five methods are identical.
 */
namespace alleBex
{
    internal static class SingletonHolder0136
    {
        internal static bool Call(string first, string second) => string.Equals(first, second);

        internal static bool Invoke(string first, string second) => string.Equals(first, second);

        internal static bool InvokeStatic(string first, string second) => string.Equals(first, second);

        internal static bool Resolve(string first, string second) => string.Equals(first, second);

        internal static bool AreEqual(string first, string second) => string.Equals(first, second);
    }
}
