/*
 * Both methods set a control's Top coordinate, measured within its container.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class Holder0036
    {
        internal static void Invoke(Control control, int top) => control.Top = top;

        internal static void SetTop(Control control, int top) => control.Top = top;
    }
}
