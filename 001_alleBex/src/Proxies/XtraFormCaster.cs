/*
 * Casts a control to XtraForm with as, giving null when it is not one.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class XtraFormCaster
    {
        internal static XtraForm As(Control control) => control as XtraForm;
    }
}
