/*
 * Returns an enumerator's current item; call it only after MoveNext has returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder00112
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
