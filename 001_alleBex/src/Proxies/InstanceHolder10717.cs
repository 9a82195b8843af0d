/*
 * Reads a control's top edge, in pixels relative to its parent.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder10717
    {
        internal static int Invoke(Control control) => control.Top;
    }
}
