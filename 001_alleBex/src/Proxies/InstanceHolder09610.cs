/*
 * Sets the width and height of a Windows Forms control in one assignment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder09610
    {
        internal static void SetSize(Control control, Size size) => control.Size = size;
    }
}
