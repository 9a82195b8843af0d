/*
 * True when the text is null, empty, or made only of whitespace characters.
 */
namespace alleBex
{
    internal static class SingletonHolder1055
    {
        internal static bool Invoke(string value) => string.IsNullOrWhiteSpace(value);
    }
}
