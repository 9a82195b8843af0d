/*
 * Converts an object to float with the Visual Basic runtime's Conversions.ToSingle rules.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SingleConverter
    {
        internal static float Invoke(object value) => Conversions.ToSingle(value);
    }
}
