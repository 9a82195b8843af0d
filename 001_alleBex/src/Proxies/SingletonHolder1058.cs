/*
 * Splits text at any of the separator characters and keeps empty pieces, so "a,,b" split on a
 * comma gives three parts.
 */
namespace alleBex
{
    internal static class SingletonHolder1058
    {
        internal static string[] Call(string text, char[] separators) => text.Split(separators);

        internal static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
