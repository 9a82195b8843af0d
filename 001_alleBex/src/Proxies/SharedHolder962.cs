/*
 * Creates a new, unconfigured WinForms SaveFileDialog on each call.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SharedHolder962
    {
        internal static SaveFileDialog Invoke() => new SaveFileDialog();
    }
}
