/*
 * Sets a DevExpress check editor's Checked state to the given value.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class HeaderMenuFactory
    {
        internal static void Invoke(CheckEdit checkEdit, bool value) => checkEdit.Checked = value;
    }
}
