/*
 * Shows a DevExpress message box built from the arguments and returns the DialogResult of the
 * button the user chose.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder62
    {
        internal static DialogResult Invoke(XtraMessageBoxArgs args) => XtraMessageBox.Show(args);
    }
}
