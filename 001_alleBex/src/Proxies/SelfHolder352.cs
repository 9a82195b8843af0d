/*
 * Converts any object to a string with Visual Basic's Conversions.ToString runtime helper.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SelfHolder352
    {
        internal static string Invoke(object value) => Conversions.ToString(value);
    }
}
