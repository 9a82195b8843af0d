/*
 * Hashes a string; Call and Get are identical, and both throw on a null string.
 */
namespace alleBex
{
    internal static class SelfHolder1094
    {
        internal static int Call(string text) => text.GetHashCode();

        internal static int Get(string text) => text.GetHashCode();
    }
}
