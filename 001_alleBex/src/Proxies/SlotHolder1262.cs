using System.Windows.Forms;

namespace alleBex
{
    internal static class SlotHolder1262
    {
        internal static void Invoke(Control.ControlCollection controls, Control control) => controls.Add(control);

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control.ControlCollection controls, Control control) => controls.Add(control);
    }
}
