/*
 * Sets whether a DevExpress open file dialog lets the user pick several files at once; Invoke and
 * Call are identical.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder864
    {
        internal static void Invoke(XtraOpenFileDialog dialog, bool multiselect) => dialog.Multiselect = multiselect;

        internal static void Call(XtraOpenFileDialog dialog, bool multiselect) => dialog.Multiselect = multiselect;
    }
}
