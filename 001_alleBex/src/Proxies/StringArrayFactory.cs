/*
 * Both methods build a new string array of the given length, with every entry null.
 */
namespace alleBex
{
    internal static class StringArrayFactory
    {
        internal static string[] CreateArray(int length) => new string[length];

        internal static string[] Create(int length) => new string[length];
    }
}
