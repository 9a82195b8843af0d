using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ec7719c8118286770f2ef096f1fdd380360
    {
        internal static Image GetImage(PictureEdit pictureEdit) => pictureEdit.Image;
    }
}
