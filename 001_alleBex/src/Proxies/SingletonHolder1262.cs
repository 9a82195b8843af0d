/*
 * Reads Current from an enumerator; the value is valid only after MoveNext has returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1262
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
