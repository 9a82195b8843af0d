/*
 * Returns the element on which an enumerator is currently positioned.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0847
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
