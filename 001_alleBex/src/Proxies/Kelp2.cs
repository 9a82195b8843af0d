/*
 * Sets the ToolTip text on a DevExpress BaseControl; both methods make the same assignment.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Kelp2
    {
        internal static void Invoke(BaseControl control, string toolTip) => control.ToolTip = toolTip;

        internal static void SetToolTip(BaseControl control, string toolTip) => control.ToolTip = toolTip;
    }
}
