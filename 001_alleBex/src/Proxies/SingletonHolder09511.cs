/*
 * Adds an image to the end of an image list's image collection.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder09511
    {
        internal static void Invoke(ImageList.ImageCollection images, Image image) => images.Add(image);
    }
}
