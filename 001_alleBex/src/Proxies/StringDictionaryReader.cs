/*
 * Looks up key through the dictionary indexer, so a missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StringDictionaryReader
    {
        internal static string GetValue(Dictionary<string, string> names, string key) => names[key];
    }
}
