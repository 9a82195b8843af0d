/*
 * Returns the list item at an index; an index below zero or at least Count throws
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder99
    {
        internal static T Call<T>(List<T> list, int index) => list[index];
    }
}
