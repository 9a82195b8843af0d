/*
 * Sets a Windows Forms form's WindowState to the given state.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class JournalFlush
    {
        internal static void SetWindowState(Form form, FormWindowState state) => form.WindowState = state;
    }
}
