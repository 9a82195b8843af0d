/*
 * Returns whether the given type is an enum type.
 */
using System;

namespace alleBex
{
    internal static class Holder476
    {
        internal static bool Invoke(Type type) => type.IsEnum;
    }
}
