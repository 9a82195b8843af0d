/*
 * Fills the single {0} placeholder of a format string with one argument.
 */
namespace alleBex
{
    internal static class Lahar
    {
        /// <summary>
        /// All five methods call string.Format in the same way: "{0} items" with 3 gives "3 items",
        /// and a format that uses {1} throws FormatException.
        /// </summary>
        internal static string Invoke(string format, object arg0) => string.Format(format, arg0);

        internal static string Call(string format, object arg0) => string.Format(format, arg0);

        internal static string Get(string format, object arg0) => string.Format(format, arg0);

        internal static string Create(string format, object arg0) => string.Format(format, arg0);

        internal static string Format(string format, object arg0) => string.Format(format, arg0);
    }
}
