/*
 * Shows the given image in a DevExpress picture edit control by assigning its Image.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0505
    {
        internal static void SetImage(PictureEdit pictureEdit, Image image) => pictureEdit.Image = image;
    }
}
