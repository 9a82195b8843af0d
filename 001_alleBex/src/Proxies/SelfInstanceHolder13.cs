/*
 * Moves the WinForms control to the front of its parent's z-order.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder13
    {
        internal static void BringToFront(Control control) => control.BringToFront();
    }
}
