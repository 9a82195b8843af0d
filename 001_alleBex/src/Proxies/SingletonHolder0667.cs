/*
 * Shows a form modally over the given owner window and returns how it closed. Invoke and Call are
 * identical.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder0667
    {
        internal static DialogResult Invoke(Form form, IWin32Window owner) => form.ShowDialog(owner);

        internal static DialogResult Call(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }
}
