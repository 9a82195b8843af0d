/*
 * Removes all entries from any generic Dictionary, whatever its key and value types.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder54
    {
        internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }
}
