/*
 * Tests by Visual Basic's IsNumeric rules whether a value reads as a number.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class NumericCheck
    {
        internal static bool Invoke(object value) => Versioned.IsNumeric(value);
    }
}
