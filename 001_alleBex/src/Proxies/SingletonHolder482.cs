/*
 * Reads Current from the caller's own list enumerator, passed by reference, so it reads the live
 * position and not a copy.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder482
    {
        internal static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }
}
