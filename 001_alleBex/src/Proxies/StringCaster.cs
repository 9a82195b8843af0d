/*
 * Casts to string with a hard cast: null stays null, and any non-string throws.
 */
namespace alleBex
{
    internal static class StringCaster
    {
        internal static string Cast(object value) => (string)value;
    }
}
