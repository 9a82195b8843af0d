/*
 * Creates a new DevExpress PictureEdit image editor control.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CalmEmberHolder
    {
        internal static PictureEdit CreatePictureEdit() => new PictureEdit();
    }
}
