/*
 * Parses text as an int, and the three methods behave alike. For example, "42" returns true with
 * 42, while "4x" returns false and sets value to 0.
 */
namespace alleBex
{
    internal static class StaticHolder1210
    {
        internal static bool Apply(string text, ref int value) => int.TryParse(text, out value);

        internal static bool Call(string text, ref int value) => int.TryParse(text, out value);

        internal static bool Invoke(string text, ref int value) => int.TryParse(text, out value);
    }
}
