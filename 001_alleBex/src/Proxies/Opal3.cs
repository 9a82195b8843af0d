/*
 * Returns the enumerator's current item, which is valid only after MoveNext has returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Opal3
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
