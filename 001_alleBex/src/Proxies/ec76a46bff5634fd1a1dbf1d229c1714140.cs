using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ec76a46bff5634fd1a1dbf1d229c1714140
    {
        internal static RepositoryItemPictureEdit ec2d74bf3d0b90b77cdf0b75d79b761a960(PictureEdit pictureEdit) => pictureEdit.Properties;
    }
}
