using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0229
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, Size size) => control.Size = size;

        internal static void Call(Control control, Size size) => control.Size = size;
    }
}
