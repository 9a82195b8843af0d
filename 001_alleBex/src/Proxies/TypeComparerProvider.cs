/*
 * Returns the default equality comparer for Type, which compares Type objects with their own
 * Equals.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class TypeComparerProvider
    {
        internal static EqualityComparer<Type> Call() => EqualityComparer<Type>.Default;
    }
}
