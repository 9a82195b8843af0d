/*
 * Returns a string-to-int dictionary's key collection as a plain string sequence.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0899
    {
        internal static IEnumerable<string> Invoke(Dictionary<string, int> dictionary) => dictionary.Keys;
    }
}
