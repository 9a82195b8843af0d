/*
 * Sets the folder that a DevExpress file dialog opens in first.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class RoomNumbering
    {
        internal static void Call(FileDialogBase dialog, string directory) => dialog.InitialDirectory = directory;
    }
}
