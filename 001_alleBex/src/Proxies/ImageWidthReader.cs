/*
 * Returns an image's width in pixels, as System.Drawing reports it.
 */
using System.Drawing;

namespace alleBex
{
    internal static class ImageWidthReader
    {
        internal static int GetWidth(Image image) => image.Width;
    }
}
