/*
 * Returns the zero-based position of value in text, or -1 when absent; for example, ("abcd", "cd")
 * gives 2.
 */
namespace alleBex
{
    internal static class SignalGrid
    {
        internal static int Invoke(string text, string value) => text.IndexOf(value);
    }
}
