/*
 * Looks up key in map through TryGetValue and returns whether it was found. TryGetValue always
 * assigns its out argument, so value is overwritten even on a miss: it becomes null when key is
 * absent.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ServiceHolder902
    {
        internal static bool Invoke(Dictionary<string, string> map, string key, ref string value) => map.TryGetValue(key, out value);
    }
}
