/*
 * Shows or hides a WinForms form's minimize button by setting MinimizeBox.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder1272
    {
        internal static void Call(Form form, bool value) => form.MinimizeBox = value;
    }
}
