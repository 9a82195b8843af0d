/*
 * Adds one item to any ICollection; Call, Invoke and Apply all do the same.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class KeenAnchor
    {
        /// <summary>
        /// What a duplicate does depends on the collection: a List keeps both copies, while a
        /// HashSet ignores the second.
        /// </summary>
        internal static void Call<T>(ICollection<T> items, T item) => items.Add(item);

        internal static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);

        internal static void Apply<T>(ICollection<T> items, T item) => items.Add(item);
    }
}
