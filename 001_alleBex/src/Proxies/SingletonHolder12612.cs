/*
 * Returns a WinForms control's location, its top-left corner in the parent's client coordinates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder12612
    {
        internal static Point GetLocation(Control control) => control.Location;
    }
}
