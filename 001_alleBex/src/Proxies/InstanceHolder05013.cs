using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder05013
    {
        /// <summary>
        /// Throws ArgumentException on a duplicate key; use the indexer to overwrite instead.
        /// </summary>
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}
