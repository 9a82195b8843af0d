/*
 * Reads the height of a Windows Forms control in pixels.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlAccessor
    {
        internal static int Invoke(Control control) => control.Height;
    }
}
