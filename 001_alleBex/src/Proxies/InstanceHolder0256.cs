using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0256
    {
        /// <summary>
        /// Image dimensions in pixels.
        /// </summary>
        internal static Size GetSize(Image image) => image.Size;
    }
}
