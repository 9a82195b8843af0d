/*
 * Reads the key of a key-value pair passed by reference, so the pair is not copied.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0045
    {
        internal static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}
