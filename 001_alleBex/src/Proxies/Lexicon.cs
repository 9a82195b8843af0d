/*
 * Reads the Size of a Windows Forms control; both methods do the same.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class Lexicon
    {
        /// <summary>
        /// Size is a struct, so changing the returned value does not resize the control.
        /// </summary>
        internal static Size GetSize(Control control) => control.Size;

        internal static Size Call(Control control) => control.Size;
    }
}
