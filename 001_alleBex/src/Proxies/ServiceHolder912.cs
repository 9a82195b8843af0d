using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ServiceHolder912
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, Point location) => control.Location = location;
    }
}
