/*
 * Returns the Width of a SizeF passed by reference, so the struct is not copied.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SizeWidthReader
    {
        internal static float Call(ref SizeF size) => size.Width;
    }
}
