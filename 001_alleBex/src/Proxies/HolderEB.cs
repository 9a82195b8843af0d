/*
 * Appends one item to the end of a generic List, allowing duplicates.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class HolderEB
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
