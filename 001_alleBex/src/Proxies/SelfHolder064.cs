/*
 * Shows a DevExpress file dialog modally over the given owner window and returns the DialogResult
 * the user chose; Call and Invoke are identical.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder064
    {
        internal static DialogResult Call(FileDialogBase dialog, IWin32Window owner) => dialog.ShowDialog(owner);

        internal static DialogResult Invoke(FileDialogBase dialog, IWin32Window owner) => dialog.ShowDialog(owner);
    }
}
