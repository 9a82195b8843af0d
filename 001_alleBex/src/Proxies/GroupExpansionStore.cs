/*
 * Both methods set a control's Left coordinate in pixels, relative to its container.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class GroupExpansionStore
    {
        internal static void Invoke(Control control, int left) => control.Left = left;

        internal static void SetLeft(Control control, int left) => control.Left = left;
    }
}
