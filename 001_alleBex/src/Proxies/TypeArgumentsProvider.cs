/*
 * Returns the generic type arguments of the type; a non-generic type gives an empty array.
 */
using System;

namespace alleBex
{
    internal static class TypeArgumentsProvider
    {
        internal static Type[] Call(Type type) => type.GetGenericArguments();
    }
}
