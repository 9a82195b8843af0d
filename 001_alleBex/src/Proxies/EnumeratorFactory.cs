/*
 * Returns the enumerator that the given sequence gives for one pass over it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class EnumeratorFactory
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> source) => source.GetEnumerator();
    }
}
