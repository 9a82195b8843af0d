/*
 * Sets Handled on edit-value conversion args; true keeps the value set in the handler.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Pylon
    {
        internal static void Invoke(ConvertEditValueEventArgs e, bool handled) => e.Handled = handled;
    }
}
