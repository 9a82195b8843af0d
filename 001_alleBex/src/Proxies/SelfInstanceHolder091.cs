/*
 * Invoke and GetControls both return the live Controls collection of a WinForms control, so adding
 * to that collection changes the control's children.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder091
    {
        internal static Control.ControlCollection Invoke(Control control) => control.Controls;

        internal static Control.ControlCollection GetControls(Control control) => control.Controls;
    }
}
