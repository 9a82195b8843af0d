using System.Windows.Media.Imaging;

namespace alleBex
{
    /// <summary>
    /// Holds no icon: its readers use it as the "none" value (a fallback or a null check).
    /// </summary>
    internal static class BitmapFrameHolder
    {
        internal static readonly BitmapFrame BitmapFrame;
    }
}
