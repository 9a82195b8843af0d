/*
 * Sets where a WinForms Form first appears; it takes effect only if set before the form is shown.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class HolderVictor
    {
        internal static void SetStartPosition(Form form, FormStartPosition position) => form.StartPosition = position;
    }
}
