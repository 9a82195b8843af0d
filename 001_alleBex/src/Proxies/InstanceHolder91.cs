/*
 * Compares two objects with Visual Basic equality rules; textCompare selects text rather than
 * binary string comparison.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class InstanceHolder91
    {
        internal static bool Invoke(object left, object right, bool textCompare) => Operators.ConditionalCompareObjectEqual(left, right, textCompare);
    }
}
