/*
 * Joins prefix, value and suffix, where a null part adds nothing, e.g. ("a", 3, "b") gives "a3b".
 */
namespace alleBex
{
    internal static class PathBuilder
    {
        internal static string Combine(string prefix, object value, string suffix) => string.Concat(prefix, value, suffix);
    }
}
