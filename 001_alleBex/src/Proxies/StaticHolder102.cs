/*
 * Returns the string key of a string-to-int pair passed by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder102
    {
        internal static string Call(ref KeyValuePair<string, int> pair) => pair.Key;
    }
}
