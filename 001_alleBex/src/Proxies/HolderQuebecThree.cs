/*
 * Tells whether a Type is generic, open or closed, so both List<> and List<int> give true.
 */
using System;

namespace alleBex
{
    internal static class HolderQuebecThree
    {
        internal static bool Call(Type type) => type.IsGenericType;
    }
}
