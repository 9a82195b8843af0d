/*
 * Both methods create a new DevExpress save-file dialog on each call.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder138
    {
        internal static XtraSaveFileDialog Call() => new XtraSaveFileDialog();

        internal static XtraSaveFileDialog Get() => new XtraSaveFileDialog();
    }
}
