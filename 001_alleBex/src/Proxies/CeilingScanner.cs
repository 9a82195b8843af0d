/*
 * Reads the size of a Windows Forms control, its width and height in pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class CeilingScanner
    {
        internal static Size GetSize(Control control) => control.Size;
    }
}
