/*
 * Advances a list's struct enumerator passed by ref, so the caller's position moves forward.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder70
    {
        internal static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
