using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder442
    {
        internal static string Call(XtraFileDialogBase dialog) => dialog.FileName;

        internal static string Invoke(XtraFileDialogBase dialog) => dialog.FileName;
    }
}
