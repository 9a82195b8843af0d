/*
 * Returns the enumerator of a generic sequence; a null sequence throws.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class EnumeratorSource
    {
        internal static IEnumerator<T> Call<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
