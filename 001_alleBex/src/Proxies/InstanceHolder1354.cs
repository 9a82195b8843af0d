/*
 * Returns a dictionary's struct enumerator, which becomes invalid if the dictionary changes during
 * enumeration.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder1354
    {
        internal static Dictionary<TKey, TValue>.Enumerator Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }
}
