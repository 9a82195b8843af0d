/*
 * Moves a Windows Forms control by setting its top-left location.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder10418
    {
        internal static void Invoke(Control control, Point location) => control.Location = location;
    }
}
