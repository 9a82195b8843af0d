/*
 * Returns a control's Location, which is its top-left corner relative to its container.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder0643
    {
        internal static Point Invoke(Control control) => control.Location;
    }
}
