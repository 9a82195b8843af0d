/*
 * Looks up a flag by name; a missing name throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class FlagLookup
    {
        internal static bool Invoke(Dictionary<string, bool> flags, string name) => flags[name];
    }
}
