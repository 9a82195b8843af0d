/*
 * Shows a modal message box with the given text, caption, buttons and icon, and returns the button
 * the user pressed.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder212
    {
        internal static DialogResult Get(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }
}
