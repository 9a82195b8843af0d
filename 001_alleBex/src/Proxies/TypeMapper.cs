/*
 * Returns the integral type beneath an enum type; a type that is not an enum throws.
 */
using System;

namespace alleBex
{
    internal static class TypeMapper
    {
        internal static Type Invoke(Type enumType) => Enum.GetUnderlyingType(enumType);
    }
}
