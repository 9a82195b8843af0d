/*
 * Returns an enumerator's Current item, which is meaningful only after MoveNext returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class HolderEmber
    {
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
