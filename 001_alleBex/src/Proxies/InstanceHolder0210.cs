using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0210
    {
        /// <summary>
        /// Message body text of the message box arguments.
        /// </summary>
        internal static string Call(XtraMessageBoxArgs args) => args.Text;
    }
}
