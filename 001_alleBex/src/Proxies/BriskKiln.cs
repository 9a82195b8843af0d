/*
 * Appends one item to the end of a list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class BriskKiln
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
