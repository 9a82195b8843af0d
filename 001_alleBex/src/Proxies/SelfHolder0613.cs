/*
 * Returns a List's struct enumerator; copies of it advance independently of each other.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder0613
    {
        internal static List<T>.Enumerator Call<T>(List<T> list) => list.GetEnumerator();
    }
}
