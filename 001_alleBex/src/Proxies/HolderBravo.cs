using System.Windows.Forms;

namespace alleBex
{
    internal static class HolderBravo
    {
        internal static void Invoke(Control control, AnchorStyles anchor) => control.Anchor = anchor;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }
}
