/*
 * Widens a char to its UTF-16 code unit number; for example, 'A' gives 65.
 */
namespace alleBex
{
    internal static class InstanceHolder0049
    {
        internal static int Call(char character) => character;
    }
}
