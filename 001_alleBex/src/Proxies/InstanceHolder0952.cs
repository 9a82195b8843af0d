/*
 * Reads a point's X coordinate through a reference, so the struct is not copied.
 */
using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0952
    {
        internal static int GetX(ref Point point) => point.X;
    }
}
