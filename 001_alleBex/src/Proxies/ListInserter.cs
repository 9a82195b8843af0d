/*
 * Inserts an item at an index between 0 and Count, shifting later items up.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ListInserter
    {
        internal static void Call<T>(List<T> list, int index, T item) => list.Insert(index, item);
    }
}
