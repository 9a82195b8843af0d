/*
 * Gets the repository item that holds a DevExpress picture editor's settings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class PictureEditPropertiesReader
    {
        internal static RepositoryItemPictureEdit GetProperties(PictureEdit pictureEdit) => pictureEdit.Properties;
    }
}
