using System.Windows.Forms;

namespace alleBex
{
    internal static class GroupExpansionStore
    {
        internal static void Invoke(Control control, int left) => control.Left = left;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, int left) => control.Left = left;
    }
}
