/*
 * Returns the element count of any generic list; a null list throws NullReferenceException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder1032
    {
        internal static int Call<T>(List<T> list) => list.Count;
    }
}
