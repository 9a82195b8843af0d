/*
 * Adds an item to a hash set and returns false when it was already present; both methods do this.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Calendar2
    {
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Add(item);

        internal static bool Call<T>(HashSet<T> set, T item) => set.Add(item);
    }
}
