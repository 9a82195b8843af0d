using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Holder282
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(RepositoryItemPictureEdit properties, PictureSizeMode mode) => properties.SizeMode = mode;
    }
}
