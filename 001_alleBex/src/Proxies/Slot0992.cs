/*
 * Sets the Handled flag of a Windows Forms help request to the given value.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class Slot0992
    {
        internal static void SetHandled(HelpEventArgs e, bool handled) => e.Handled = handled;
    }
}
