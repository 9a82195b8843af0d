/*
 * Converts any object to text with ToString; a null input throws NullReferenceException.
 */
namespace alleBex
{
    internal static class SentinelHolder14
    {
        internal static string Invoke(object value) => value.ToString();
    }
}
