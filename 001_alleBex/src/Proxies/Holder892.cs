/*
 * Converts the value to a boxed member of the enum type, even if that number is not one of the
 * enum's defined values.
 */
using System;

namespace alleBex
{
    internal static class Holder892
    {
        internal static object Call(Type enumType, object value) => Enum.ToObject(enumType, value);
    }
}
