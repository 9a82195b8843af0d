/*
 * Reports whether the dictionary holds the key. A null key makes ContainsKey throw
 * ArgumentNullException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0599
    {
        internal static bool Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }
}
