/*
 * Converts a string to an int by Visual Basic conversion rules, so text that cannot be converted
 * throws.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SingletonHolder134
    {
        internal static int Invoke(string value) => Conversions.ToInteger(value);
    }
}
