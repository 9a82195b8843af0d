/*
 * Both methods test whether a character is a Unicode letter or digit.
 */
namespace alleBex
{
    internal static class Grove
    {
        internal static bool Call(char character) => char.IsLetterOrDigit(character);

        internal static bool Get(char character) => char.IsLetterOrDigit(character);
    }
}
