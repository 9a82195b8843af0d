/*
 * Returns the Key of a KeyValuePair passed by reference.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder08612
    {
        internal static TKey Get<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}
