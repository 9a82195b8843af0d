/*
 * Adds a key and its value to a dictionary. A key already present throws ArgumentException, and a
 * null key throws ArgumentNullException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ColumnMapAdder
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}
