/*
 * Copies a list's items into a new array; later list changes don't reach it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder672
    {
        internal static T[] Call<T>(List<T> list) => list.ToArray();
    }
}
