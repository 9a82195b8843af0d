/*
 * Gets an enumerator over the given sequence; the enumerator is IDisposable, so callers dispose it
 * after use.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder0522
    {
        internal static IEnumerator<T> Call<T>(IEnumerable<T> source) => source.GetEnumerator();
    }
}
