/*
 * True when the text is null, empty or made only of whitespace characters.
 */
namespace alleBex
{
    internal static class InstanceHolder10015
    {
        internal static bool Call(string text) => string.IsNullOrWhiteSpace(text);
    }
}
