/*
 * Hashes a bool with the given equality comparer, so any custom comparer's rules apply.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Orbit
    {
        internal static int Invoke(EqualityComparer<bool> comparer, bool value) => comparer.GetHashCode(value);
    }
}
