/*
 * Returns the current Size of a Windows Forms control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SizeGetter
    {
        internal static Size Invoke(Control control) => control.Size;
    }
}
