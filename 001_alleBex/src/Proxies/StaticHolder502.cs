/*
 * Sets the Text of a Windows Forms control; Invoke and Call are identical and replace any earlier
 * text.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder502
    {
        internal static void Invoke(Control control, string text) => control.Text = text;

        internal static void Call(Control control, string text) => control.Text = text;
    }
}
