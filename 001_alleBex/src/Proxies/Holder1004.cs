/*
 * Returns the predefined System.Drawing green color on every call.
 */
using System.Drawing;

namespace alleBex
{
    internal static class Holder1004
    {
        internal static Color Call() => Color.Green;
    }
}
