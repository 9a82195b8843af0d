/*
 * Stores a cache under a key, adding a new entry or replacing any entry already there.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Wedge
    {
        internal static void Invoke(Dictionary<string, FabricationPropertiesCache> lookup, string key, FabricationPropertiesCache value) => lookup[key] = value;
    }
}
