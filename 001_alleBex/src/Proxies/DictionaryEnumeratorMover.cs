/*
 * Advances a dictionary enumerator in place; ref keeps the caller's struct enumerator moving, not
 * a copy.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class DictionaryEnumeratorMover
    {
        internal static bool Call<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
