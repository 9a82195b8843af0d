/*
 * Reads the image currently shown by a DevExpress picture editor.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class PictureEditImageReader
    {
        internal static Image GetImage(PictureEdit pictureEdit) => pictureEdit.Image;
    }
}
