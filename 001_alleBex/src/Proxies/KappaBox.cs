/*
 * Splits text on any of several separator strings, both methods alike.
 */
using System;

namespace alleBex
{
    internal static class KappaBox
    {
        /// <summary>
        /// With RemoveEmptyEntries, "a,,b" split on "," gives "a" and "b"; with None it gives "a",
        /// an empty string and "b".
        /// </summary>
        internal static string[] Invoke(string text, string[] separators, StringSplitOptions options) => text.Split(separators, options);

        internal static string[] Call(string text, string[] separators, StringSplitOptions options) => text.Split(separators, options);
    }
}
