/*
 * Gets an enumerator over the given sequence, which callers dispose when they are done with it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder272
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
