/*
 * Returns Color.Transparent.
 */
using System.Drawing;

namespace alleBex
{
    internal static class BackColorHolder
    {
        internal static Color Call() => Color.Transparent;
    }
}
