/*
 * Sets the background color of a WinForms control to the given color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder023
    {
        internal static void SetBackColor(Control control, Color color) => control.BackColor = color;
    }
}
