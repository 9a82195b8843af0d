using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ec7719c8118286770f2ef096f1fdd380360
    {
        internal static Image ec2d74bf3d0b90b77cdf0b75d79b761a960(PictureEdit pictureEdit) => pictureEdit.Image;
    }
}
