/*
 * Converts value to targetType with the Visual Basic conversion rules; an impossible conversion
 * throws.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class TypeChanger
    {
        internal static object Invoke(object value, Type targetType) => Conversions.ChangeType(value, targetType);
    }
}
