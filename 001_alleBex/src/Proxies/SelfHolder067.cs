/*
 * Returns the open generic definition of a constructed type, for example List<int> to List<>. A
 * non-generic type throws InvalidOperationException.
 */
using System;

namespace alleBex
{
    internal static class SelfHolder067
    {
        internal static Type Call(Type type) => type.GetGenericTypeDefinition();
    }
}
