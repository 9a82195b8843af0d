/*
 * Fills a composite format string from an argument array, under four names.
 */
namespace alleBex
{
    internal static class DocumentIndex
    {
        /// <summary>
        /// For example, "{0} of {1}" with [3, 5] gives "3 of 5"; an index past the end of the array
        /// throws FormatException.
        /// </summary>
        internal static string Invoke(string format, object[] args) => string.Format(format, args);

        internal static string Call(string format, object[] args) => string.Format(format, args);

        internal static string Get(string format, object[] args) => string.Format(format, args);

        internal static string Format(string format, object[] args) => string.Format(format, args);
    }
}
