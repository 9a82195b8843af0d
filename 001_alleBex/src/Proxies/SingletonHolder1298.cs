/*
 * Returns text from startIndex to the end, and the three methods are identical. "abcdef" from
 * index 2 gives "cdef", an index equal to the length gives an empty string, and a larger index
 * throws.
 */
namespace alleBex
{
    internal static class SingletonHolder1298
    {
        internal static string Invoke(string text, int startIndex) => text.Substring(startIndex);

        internal static string Call(string text, int startIndex) => text.Substring(startIndex);

        internal static string Substring(string text, int startIndex) => text.Substring(startIndex);
    }
}
