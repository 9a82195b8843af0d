/*
 * Returns the Height of a SizeF passed by reference.
 */
using System.Drawing;

namespace alleBex
{
    internal static class Slot061
    {
        internal static float Call(ref SizeF size) => size.Height;
    }
}
