/*
 * Keeps the rectangle's position and swaps in a new size, e.g. (5,8,100,40) with 20 and 10 gives
 * (5,8,20,10).
 */
using System.Drawing;

namespace alleBex
{
    internal static class RectangleFactory
    {
        internal static Rectangle Call(Rectangle bounds, int width, int height) => new Rectangle(bounds.X, bounds.Y, width, height);
    }
}
