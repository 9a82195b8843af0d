/*
 * Looks up the key into the caller's variable; on a miss it returns false and sets the variable to
 * default.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot119
    {
        internal static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }
}
