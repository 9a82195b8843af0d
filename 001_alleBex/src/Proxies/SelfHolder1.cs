/*
 * Returns the object stored in a control's Tag, which is null when nothing has been set.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder1
    {
        internal static object Invoke(Control control) => control.Tag;
    }
}
