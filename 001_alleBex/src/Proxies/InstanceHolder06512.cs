/*
 * Reads a dictionary entry by key with the indexer, which throws KeyNotFoundException when the key
 * is absent.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder06512
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }
}
