using System.Windows.Forms;

namespace alleBex
{
    internal static class Slot0992
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(HelpEventArgs e, bool handled) => e.Handled = handled;
    }
}
