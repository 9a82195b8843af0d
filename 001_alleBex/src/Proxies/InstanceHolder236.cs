/*
 * Removes leading and trailing whitespace. The two methods are identical and throw when the text
 * is null.
 */
namespace alleBex
{
    internal static class InstanceHolder236
    {
        internal static string Invoke(string text) => text.Trim();

        internal static string Call(string text) => text.Trim();
    }
}
