/*
 * Reads the pixel width of a GDI+ image, such as a bitmap loaded from disk.
 */
using System.Drawing;

namespace alleBex
{
    internal static class BitmapWidth
    {
        internal static int Call(Image image) => image.Width;
    }
}
