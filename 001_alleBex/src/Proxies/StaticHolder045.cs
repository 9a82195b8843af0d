/*
 * Returns the key of a generic key-value pair passed by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder045
    {
        internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}
