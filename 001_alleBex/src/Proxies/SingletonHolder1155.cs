/*
 * Returns a WinForms ImageList's image collection, through which images are added and read.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder1155
    {
        internal static ImageList.ImageCollection Invoke(ImageList list) => list.Images;
    }
}
