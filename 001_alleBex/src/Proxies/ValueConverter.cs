/*
 * Converts values at run time: Invoke uses the Visual Basic runtime's Conversions.ChangeType to
 * reach the target type, and Convert returns a binding's Task.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class ValueConverter
    {
        internal static object Invoke(object value, Type targetType) => Conversions.ChangeType(value, targetType);

        internal static DocumentTask Convert(EventBinding binding) => binding.Task;
    }
}
