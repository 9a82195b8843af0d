using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder12612
    {
        internal static Point ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control) => control.Location;
    }
}
