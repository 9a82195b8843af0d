/*
 * Finds the Form that contains a control. FindForm returns null when the control is not on a form.
 * Invoke and Run match.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder07712
    {
        internal static Form Invoke(Control control) => control.FindForm();

        internal static Form Run(Control control) => control.FindForm();
    }
}
