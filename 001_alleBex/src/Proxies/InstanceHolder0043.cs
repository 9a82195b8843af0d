using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0043
    {
        internal static Color ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control) => control.BackColor;
    }
}
