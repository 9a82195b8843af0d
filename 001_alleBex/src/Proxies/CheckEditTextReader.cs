/*
 * Reads the caption text of a CheckEdit, not its checked state.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditTextReader
    {
        internal static string Invoke(CheckEdit checkEdit) => checkEdit.Properties.Caption;
    }
}
