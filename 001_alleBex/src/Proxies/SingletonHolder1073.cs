/*
 * Reads Current from a struct list enumerator passed by ref, so its position is not copied.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1073
    {
        internal static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }
}
