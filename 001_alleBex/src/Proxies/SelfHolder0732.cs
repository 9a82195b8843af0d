/*
 * Shows or hides a Windows Forms control by setting its Visible property.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder0732
    {
        internal static void Invoke(Control control, bool visible) => control.Visible = visible;
    }
}
