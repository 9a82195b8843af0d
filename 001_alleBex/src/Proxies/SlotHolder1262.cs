/*
 * Adds a Windows Forms control to a control collection; Invoke and Add perform exactly the same
 * call.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SlotHolder1262
    {
        internal static void Invoke(Control.ControlCollection controls, Control control) => controls.Add(control);

        internal static void Add(Control.ControlCollection controls, Control control) => controls.Add(control);
    }
}
