using System.Windows.Forms;

namespace alleBex
{
    internal static class JournalFlush
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Form form, FormWindowState state) => form.WindowState = state;
    }
}
