/*
 * Appends items to the end of a list, in the order they are enumerated.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0185
    {
        internal static void Call<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }
}
