/*
 * Reads a dictionary enumerator's current pair by ref, since the enumerator is a struct and a copy
 * would not track the caller's position.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Profile2
    {
        internal static KeyValuePair<TKey, TValue> Invoke<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
    }
}
