/*
 * Each of the four methods returns a string's Length, and a null string throws
 * NullReferenceException in all of them.
 */
namespace alleBex
{
    internal static class Slot023
    {
        internal static int Invoke(string text) => text.Length;

        internal static int Call(string text) => text.Length;

        internal static int Apply(string text) => text.Length;

        internal static int GetLength(string text) => text.Length;
    }
}
