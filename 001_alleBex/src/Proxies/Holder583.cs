/*
 * Returns the text with leading and trailing whitespace removed. Null text throws
 * NullReferenceException.
 */
namespace alleBex
{
    internal static class Holder583
    {
        internal static string Call(string text) => text.Trim();
    }
}
