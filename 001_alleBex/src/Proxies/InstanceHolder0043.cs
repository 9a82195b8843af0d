/*
 * Reads the background colour of a Windows Forms control; if it was never set, WinForms takes the
 * colour from the parent control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0043
    {
        internal static Color GetBackColor(Control control) => control.BackColor;
    }
}
