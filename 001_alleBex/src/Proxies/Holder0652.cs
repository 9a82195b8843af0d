/*
 * Checks whether a dictionary has a key, without fetching the value.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0652
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }
}
