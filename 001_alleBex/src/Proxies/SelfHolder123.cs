/*
 * Removes the list item at index and shifts later items down; an index out of range throws
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder123
    {
        internal static void Call<T>(List<T> list, int index) => list.RemoveAt(index);
    }
}
