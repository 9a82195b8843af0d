/*
 * Advances a Dictionary enumerator and returns false once past the last entry.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Shoal
    {
        /// <summary>
        /// The enumerator is a struct, so it is taken by ref; the caller's own copy therefore moves
        /// forward.
        /// </summary>
        internal static bool Invoke<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
