/*
 * Call and Invoke both return the FileName chosen in a DevExpress file dialog.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder442
    {
        internal static string Call(FileDialogBase dialog) => dialog.FileName;

        internal static string Invoke(FileDialogBase dialog) => dialog.FileName;
    }
}
