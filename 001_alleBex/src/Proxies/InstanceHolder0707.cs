/*
 * Compares two strings with the supplied EqualityComparer, so that comparer's rules decide whether
 * they are equal.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0707
    {
        internal static bool Invoke(EqualityComparer<string> comparer, string left, string right) => comparer.Equals(left, right);
    }
}
