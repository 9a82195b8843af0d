/*
 * Shows or hides the maximize box in a form's title bar.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ZenithSlot
    {
        internal static void Call(Form form, bool value) => form.MaximizeBox = value;
    }
}
