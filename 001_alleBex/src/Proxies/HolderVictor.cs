using System.Windows.Forms;

namespace alleBex
{
    internal static class HolderVictor
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Form form, FormStartPosition position) => form.StartPosition = position;
    }
}
