using System.Windows.Forms;

namespace alleBex
{
    internal static class ComboBoxValueReader
    {
        internal static string Invoke(Control control) => control.Text;

        internal static string ReadValue(Control control) => control.Text;

        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control) => control.Text;
    }
}
