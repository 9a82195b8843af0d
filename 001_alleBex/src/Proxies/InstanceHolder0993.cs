/*
 * Advances a list enumerator passed by reference, so the caller's own enumerator moves.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0993
    {
        internal static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
