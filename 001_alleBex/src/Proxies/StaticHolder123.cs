/*
 * Converts a value to a target type with the Visual Basic runtime's Conversions.ChangeType; both
 * methods are identical and fail with an exception when the conversion is not possible.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class StaticHolder123
    {
        internal static object Invoke(object value, Type targetType) => Conversions.ChangeType(value, targetType);

        internal static object Call(object value, Type targetType) => Conversions.ChangeType(value, targetType);
    }
}
