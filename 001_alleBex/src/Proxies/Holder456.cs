/*
 * Returns the width and height of a rectangle passed by reference.
 */
using System.Drawing;

namespace alleBex
{
    internal static class Holder456
    {
        internal static Size Call(ref Rectangle bounds) => bounds.Size;
    }
}
