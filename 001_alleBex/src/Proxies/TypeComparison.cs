/*
 * Returns true when the two Type objects differ, and false when they are the same type.
 */
using System;

namespace alleBex
{
    internal static class TypeComparison
    {
        internal static bool Matches(Type first, Type second) => first != second;
    }
}
