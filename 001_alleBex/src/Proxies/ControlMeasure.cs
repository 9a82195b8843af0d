/*
 * Reads the left edge of a control, in pixels from the edge of its container's client area.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlMeasure
    {
        internal static int Invoke(Control control) => control.Left;
    }
}
