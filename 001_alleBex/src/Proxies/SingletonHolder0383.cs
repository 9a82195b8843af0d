/*
 * Reads a point's Y value through a ref, so the struct is not copied.
 */
using System.Drawing;

namespace alleBex
{
    internal static class SingletonHolder0383
    {
        internal static int GetY(ref Point point) => point.Y;
    }
}
