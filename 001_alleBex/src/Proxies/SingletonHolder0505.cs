using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0505
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(PictureEdit pictureEdit, Image image) => pictureEdit.Image = image;
    }
}
