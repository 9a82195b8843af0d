/*
 * Builds DevExpress message box arguments from the owner window, text, caption, button list, icon
 * and the index of the default button. It does not show the box.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder872
    {
        internal static XtraMessageBoxArgs Invoke(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex) => new XtraMessageBoxArgs(owner, text, caption, buttons, icon, defaultButtonIndex);
    }
}
