using System.Drawing;

namespace alleBex
{
    internal static class ec773791511fd33126088b3c75b497caf40
    {
        internal static int GetWidth(Image image) => image.Width;
    }
}
