/*
 * Returns the predefined System.Drawing color Blue.
 */
using System.Drawing;

namespace alleBex
{
    internal static class Holder516
    {
        internal static Color Call() => Color.Blue;
    }
}
