/*
 * Uses an as cast, so any non-string or null value yields null instead of throwing.
 */
namespace alleBex
{
    internal static class StringCasts
    {
        internal static string AsString(object value) => value as string;
    }
}
