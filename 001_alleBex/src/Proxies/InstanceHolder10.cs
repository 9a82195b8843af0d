/*
 * Returns a dictionary's struct enumerator; keep it in one variable so that MoveNext advances it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder10
    {
        internal static Dictionary<TKey, TValue>.Enumerator Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }
}
