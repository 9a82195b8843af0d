/*
 * Sets how a DevExpress picture editor sizes its image, for example clipping it, stretching it or
 * zooming it to fit.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Holder282
    {
        internal static void SetSizeMode(RepositoryItemPictureEdit properties, PictureSizeMode mode) => properties.SizeMode = mode;
    }
}
