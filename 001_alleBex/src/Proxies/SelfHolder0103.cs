/*
 * Returns the Value of a key-value pair passed by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder0103
    {
        internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}
