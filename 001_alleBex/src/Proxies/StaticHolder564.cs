/*
 * Reads the Key of a key/value pair passed by reference, without changing the pair.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder564
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}
