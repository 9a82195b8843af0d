/*
 * Sets a key's value through the IDictionary indexer of whichever dictionary is passed in.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0386
    {
        internal static void Call<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }
}
