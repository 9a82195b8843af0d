/*
 * Both methods create a fresh DevExpress open-file dialog on each call.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder12018
    {
        internal static XtraOpenFileDialog Call() => new XtraOpenFileDialog();

        internal static XtraOpenFileDialog Invoke() => new XtraOpenFileDialog();
    }
}
