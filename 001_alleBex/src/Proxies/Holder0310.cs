/*
 * Returns a pair's Value, taking the struct by reference so it is not copied.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0310
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}
