/*
 * Invoke and Call both return whether the DevExpress CheckEdit is currently checked.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder412
    {
        internal static bool Invoke(CheckEdit checkEdit) => checkEdit.Checked;

        internal static bool Call(CheckEdit checkEdit) => checkEdit.Checked;
    }
}
