/*
 * Stores a pair of profile arrays in a dictionary under a string key.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class CacheWriter
    {
        /// <summary>
        /// Any existing entry for the key is overwritten, and a null key throws
        /// ArgumentNullException.
        /// </summary>
        internal static void Invoke(Dictionary<string, (KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[])> cache, string key, (KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[]) views) => cache[key] = views;
    }
}
