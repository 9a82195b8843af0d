/*
 * Sets which parent edges a WinForms Control keeps a fixed distance to when the parent resizes;
 * Invoke and SetAnchor match.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class HolderBravo
    {
        internal static void Invoke(Control control, AnchorStyles anchor) => control.Anchor = anchor;

        internal static void SetAnchor(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }
}
