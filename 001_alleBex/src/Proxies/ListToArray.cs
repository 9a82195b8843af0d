/*
 * Copies a List's items into a new array in the same order.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ListToArray
    {
        internal static T[] Call<T>(List<T> list) => list.ToArray();
    }
}
