/*
 * Returns the System.Drawing color Red; Call and GetRed are identical.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SelfHolder084
    {
        internal static Color Call() => Color.Red;

        internal static Color GetRed() => Color.Red;
    }
}
