/*
 * Removes the given characters from both ends of the text, so "--a-b--" with '-' gives "a-b"; a
 * null or empty trimChars trims white space instead.
 */
namespace alleBex
{
    internal static class SingletonHolder782
    {
        internal static string Invoke(string text, char[] trimChars) => text.Trim(trimChars);
    }
}
