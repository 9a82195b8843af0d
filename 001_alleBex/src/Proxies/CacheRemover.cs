/*
 * Removes a key from a dictionary and returns false when the key is absent.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class CacheRemover
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.Remove(key);
    }
}
