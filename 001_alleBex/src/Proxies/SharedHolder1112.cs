/*
 * Both methods return the Count of any ICollection<T>. They are interchangeable.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SharedHolder1112
    {
        internal static int Call<T>(ICollection<T> items) => items.Count;

        internal static int Invoke<T>(ICollection<T> items) => items.Count;
    }
}
