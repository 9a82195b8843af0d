using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Nickel
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(PictureEdit pictureEdit, BorderStyles style) => pictureEdit.BorderStyle = style;
    }
}
