/*
 * Reads an enumerator's current item, which is valid only after MoveNext has returned true.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder1059
    {
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
