/*
 * Returns how many items a generic list currently holds.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder075
    {
        internal static int Invoke<T>(List<T> items) => items.Count;
    }
}
