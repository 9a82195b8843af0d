/*
 * Sets a Windows Forms control's Height, in pixels, to the given value.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder046
    {
        internal static void Invoke(Control control, int height) => control.Height = height;
    }
}
