/*
 * Tells whether a Windows Forms form is currently set to be visible.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class JadeAnchor
    {
        internal static bool Run(Form form) => form.Visible;
    }
}
