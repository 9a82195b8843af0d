/*
 * Converts an object to bool by Visual Basic rules, so "True" gives true, 0 gives false and other
 * numbers give true.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class HolderRomeoTwo
    {
        internal static bool Invoke(object value) => Conversions.ToBoolean(value);
    }
}
