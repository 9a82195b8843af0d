/*
 * Concatenates a sequence of strings into one, treating null items as empty.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder08211
    {
        internal static string Get(IEnumerable<string> values) => string.Concat(values);
    }
}
