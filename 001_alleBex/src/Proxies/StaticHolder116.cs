/*
 * Gets an enumerator over a sequence; the caller should dispose of it when finished.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder116
    {
        internal static IEnumerator<T> Call<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
