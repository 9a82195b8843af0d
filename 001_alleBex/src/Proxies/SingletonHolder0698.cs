/*
 * Returns the live key collection of a dictionary of any key and value types.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0698
    {
        internal static Dictionary<TKey, TValue>.KeyCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Keys;
    }
}
