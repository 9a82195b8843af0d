/*
 * Creates an empty string-to-int dictionary, which uses the default ordinal, case-sensitive
 * comparer for its keys.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder0883
    {
        internal static Dictionary<string, int> Invoke() => new Dictionary<string, int>();
    }
}
