using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder091
    {
        internal static Control.ControlCollection Invoke(Control control) => control.Controls;

        internal static Control.ControlCollection ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control) => control.Controls;
    }
}
