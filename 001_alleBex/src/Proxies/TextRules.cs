/*
 * Reports whether pattern matches anywhere in input unless the pattern is anchored itself.
 */
using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class TextRules
    {
        internal static bool Matches(string input, string pattern) => Regex.IsMatch(input, pattern);
    }
}
