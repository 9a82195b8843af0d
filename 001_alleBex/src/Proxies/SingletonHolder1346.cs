/*
 * Adds a key and value to any dictionary; adding a key that is already present throws
 * ArgumentException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1346
    {
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}
