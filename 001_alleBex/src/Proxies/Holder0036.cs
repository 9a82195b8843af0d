using System.Windows.Forms;

namespace alleBex
{
    internal static class Holder0036
    {
        internal static void Invoke(Control control, int top) => control.Top = top;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, int top) => control.Top = top;
    }
}
