using System.Collections.Generic;

namespace alleBex
{
    internal static class LookupHolder
    {
        // Stands where the code means no view placement at all; it is never assigned.
        internal static readonly ViewPlacementResult Lookup;

        internal static bool Invoke(Dictionary<string, FabricationPropertiesCache> lookup, string key, ref FabricationPropertiesCache value) => lookup.TryGetValue(key, out value);
    }
}
