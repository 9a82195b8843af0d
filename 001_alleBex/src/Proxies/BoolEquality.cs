/*
 * Compares two bools with the supplied comparer and returns whether that comparer treats them as
 * equal.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class BoolEquality
    {
        internal static bool Invoke(EqualityComparer<bool> comparer, bool left, bool right) => comparer.Equals(left, right);
    }
}
