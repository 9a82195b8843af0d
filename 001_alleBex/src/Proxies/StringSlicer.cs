/*
 * Both methods return length characters from start, so ("abcdef", 2, 3) gives "cde"; overrunning
 * the text throws.
 */
namespace alleBex
{
    internal static class StringSlicer
    {
        internal static string Invoke(string text, int start, int length) => text.Substring(start, length);

        internal static string Call(string text, int start, int length) => text.Substring(start, length);
    }
}
