using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ec76a46bff5634fd1a1dbf1d229c1714140
    {
        internal static RepositoryItemPictureEdit GetProperties(PictureEdit pictureEdit) => pictureEdit.Properties;
    }
}
