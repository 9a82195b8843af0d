/*
 * Returns FabricationExtensions.PropertiesCaches, a dictionary of fabrication property caches
 * keyed by string.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0083
    {
        internal static Dictionary<string, FabricationPropertiesCache> Call() => FabricationExtensions.PropertiesCaches;
    }
}
