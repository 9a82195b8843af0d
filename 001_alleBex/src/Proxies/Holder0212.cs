/*
 * Returns an enumerator's Current item, which is valid only after MoveNext has returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0212
    {
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
