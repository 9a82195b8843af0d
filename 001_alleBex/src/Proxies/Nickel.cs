/*
 * Sets the border style drawn around a DevExpress picture edit control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Nickel
    {
        internal static void SetBorderStyle(PictureEdit pictureEdit, BorderStyles style) => pictureEdit.BorderStyle = style;
    }
}
