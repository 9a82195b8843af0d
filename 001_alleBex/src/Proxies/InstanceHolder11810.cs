/*
 * Removes a key from a dictionary and returns false when the key was absent.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder11810
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.Remove(key);
    }
}
