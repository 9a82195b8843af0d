using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder082
    {
        internal static FormWindowState ec2d74bf3d0b90b77cdf0b75d79b761a960(Form form) => form.WindowState;
    }
}
