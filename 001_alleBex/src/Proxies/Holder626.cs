/*
 * Returns the item at the index. An index outside the list throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder626
    {
        internal static T Invoke<T>(List<T> items, int index) => items[index];
    }
}
