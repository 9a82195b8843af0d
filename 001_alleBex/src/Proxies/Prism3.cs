/*
 * Compares two strings with Visual Basic rules and returns a value below, at or above zero;
 * textCompare true ignores case.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class Prism3
    {
        internal static int Invoke(string left, string right, bool textCompare) => Operators.CompareString(left, right, textCompare);
    }
}
