/*
 * Parses text as an int; bad or out-of-range text throws.
 */
namespace alleBex
{
    internal static class Int32Parser
    {
        internal static int Get(string text) => int.Parse(text);
    }
}
