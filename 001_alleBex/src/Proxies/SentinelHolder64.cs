/*
 * Returns the string-to-int Statuses dictionary held by the fabrication properties cache.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder64
    {
        internal static Dictionary<string, int> Invoke(FabricationPropertiesCache cache) => cache.Statuses;
    }
}
