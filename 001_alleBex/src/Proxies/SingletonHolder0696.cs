/*
 * Attaches any object to the Tag property of a Windows Forms control.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder0696
    {
        internal static void Invoke(Control control, object tag) => control.Tag = tag;
    }
}
