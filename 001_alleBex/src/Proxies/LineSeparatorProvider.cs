/*
 * Returns Environment.NewLine; all four methods return the same separator.
 */
using System;

namespace alleBex
{
    internal static class LineSeparatorProvider
    {
        /// <summary>
        /// On Windows the value is a carriage return followed by a line feed.
        /// </summary>
        internal static string Get() => Environment.NewLine;

        internal static string Call() => Environment.NewLine;

        internal static string Invoke() => Environment.NewLine;

        internal static string GetSeparator() => Environment.NewLine;
    }
}
