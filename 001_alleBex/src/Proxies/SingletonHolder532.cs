/*
 * Both methods return the Count of any collection and behave the same.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder532
    {
        internal static int Call<T>(ICollection<T> items) => items.Count;

        internal static int Invoke<T>(ICollection<T> items) => items.Count;
    }
}
