/*
 * Creates a char array of the given length, filled with '\0' characters.
 */
namespace alleBex
{
    internal static class CharArrayFactory
    {
        internal static char[] CreateArray(int length) => new char[length];
    }
}
