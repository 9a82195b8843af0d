/*
 * Returns an enumerator that starts before the first item, so MoveNext must be called first.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0544
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> source) => source.GetEnumerator();
    }
}
