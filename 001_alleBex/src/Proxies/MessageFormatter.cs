/*
 * Formats a string with two arguments through string.Format, and all four methods behave alike; a
 * null format throws, and a format that names index 2 or higher throws FormatException.
 */
namespace alleBex
{
    internal static class MessageFormatter
    {
        internal static string Invoke(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Call(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Get(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        internal static string Format(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);
    }
}
