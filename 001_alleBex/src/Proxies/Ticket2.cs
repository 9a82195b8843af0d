/*
 * Joins values with separator between them, so "-" and ["a","b"] give "a-b".
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Ticket2
    {
        internal static string Invoke(string separator, IEnumerable<string> values) => string.Join(separator, values);
    }
}
