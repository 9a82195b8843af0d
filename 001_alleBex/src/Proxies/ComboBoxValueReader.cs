/*
 * Reads the Text of a control. Both methods are the same read, so for a combo box each gives the
 * displayed text.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ComboBoxValueReader
    {
        internal static string Invoke(Control control) => control.Text;

        internal static string ReadValue(Control control) => control.Text;
    }
}
