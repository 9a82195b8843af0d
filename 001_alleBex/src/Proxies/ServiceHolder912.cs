/*
 * Moves a WinForms control by setting its Location, in pixels relative to its parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ServiceHolder912
    {
        internal static void SetLocation(Control control, Point location) => control.Location = location;
    }
}
