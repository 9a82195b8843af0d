/*
 * Reads the current pair of a dictionary enumerator, passed by ref as the struct itself.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class DeltaBox
    {
        internal static KeyValuePair<TKey, TValue> Call<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
    }
}
