/*
 * Hashes a Type with the equality comparer the caller supplies. Invoke and Call are identical, so
 * the result depends only on that comparer.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0536
    {
        internal static int Invoke(EqualityComparer<Type> comparer, Type type) => comparer.GetHashCode(type);

        internal static int Call(EqualityComparer<Type> comparer, Type type) => comparer.GetHashCode(type);
    }
}
