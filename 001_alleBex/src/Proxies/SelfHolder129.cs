/*
 * Appends a sequence to a list, keeping its order; Apply and Invoke are identical, and a null
 * sequence throws ArgumentNullException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder129
    {
        internal static void Apply<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);

        internal static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }
}
