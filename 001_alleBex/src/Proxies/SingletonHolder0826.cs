/*
 * Sets the width of a Windows Forms control in pixels.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder0826
    {
        internal static void Invoke(Control control, int width) => control.Width = width;
    }
}
