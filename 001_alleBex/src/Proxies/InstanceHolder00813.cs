/*
 * Sets the FileName of a DevExpress file dialog.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder00813
    {
        internal static void Call(FileDialogBase dialog, string fileName) => dialog.FileName = fileName;
    }
}
