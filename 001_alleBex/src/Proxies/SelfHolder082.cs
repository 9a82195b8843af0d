/*
 * Returns whether a form is currently normal, minimized or maximized.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder082
    {
        internal static FormWindowState GetWindowState(Form form) => form.WindowState;
    }
}
