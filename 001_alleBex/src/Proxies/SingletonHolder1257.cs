/*
 * Returns the built-in orange color from System.Drawing.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SingletonHolder1257
    {
        internal static Color Call() => Color.Orange;
    }
}
