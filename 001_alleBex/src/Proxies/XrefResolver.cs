/*
 * Shows a common dialog modally and returns how the user closed it.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class XrefResolver
    {
        internal static DialogResult Call(CommonDialog dialog) => dialog.ShowDialog();
    }
}
