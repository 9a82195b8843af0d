/*
 * Returns the list's struct enumerator; changing the list during enumeration makes it throw.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder1079
    {
        internal static List<T>.Enumerator Call<T>(List<T> list) => list.GetEnumerator();
    }
}
