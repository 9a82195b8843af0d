/*
 * Sets a dictionary entry through the indexer, which adds a new key or overwrites an existing one,
 * so a duplicate key never throws; a null key does throw.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1174
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }
}
