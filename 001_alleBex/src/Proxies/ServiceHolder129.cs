/*
 * Enables or disables the given Windows Forms control according to the flag.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ServiceHolder129
    {
        internal static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }
}
