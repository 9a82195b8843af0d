/*
 * Appends an item to the end of a list; duplicates and null items are accepted.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder833
    {
        internal static void Call<T>(List<T> list, T item) => list.Add(item);
    }
}
