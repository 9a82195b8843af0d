/*
 * Two overloads, chosen by argument type, either set a control's Tag object or assign a tooltip
 * controller to a DevExpress grid control.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder1299
    {
        internal static void Invoke(Control control, object value) => control.Tag = value;

        internal static void Invoke(DevExpress.XtraGrid.GridControl grid, DevExpress.Utils.ToolTipController controller) => grid.ToolTipController = controller;
    }
}
