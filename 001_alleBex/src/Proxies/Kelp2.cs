using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Kelp2
    {
        internal static void Invoke(BaseControl control, string toolTip) => control.ToolTip = toolTip;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(BaseControl control, string toolTip) => control.ToolTip = toolTip;
    }
}
