/*
 * Supplies the ordinal, case-insensitive string comparer, so keys like "ABC" and "abc" count as
 * equal.
 */
using System;

namespace alleBex
{
    internal static class Host030
    {
        internal static StringComparer Invoke() => StringComparer.OrdinalIgnoreCase;
    }
}
