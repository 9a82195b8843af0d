using System.Windows.Media;

namespace alleBex
{
    /// <summary>
    /// Holds no image: its readers use it as the "none" value (a fallback or a null check).
    /// </summary>
    internal static class ImageSourceHolder
    {
        internal static readonly ImageSource Image;
    }
}
