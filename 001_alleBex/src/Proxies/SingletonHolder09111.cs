/*
 * Uppercases text using the current culture's rules. Call and Transform are identical.
 */
namespace alleBex
{
    internal static class SingletonHolder09111
    {
        internal static string Call(string text) => text.ToUpper();

        internal static string Transform(string text) => text.ToUpper();
    }
}
