/*
 * Appends one item to the end of a generic list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder823
    {
        internal static void Call<T>(List<T> list, T item) => list.Add(item);
    }
}
