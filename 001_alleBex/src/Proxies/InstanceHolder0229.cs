using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0229
    {
        /// <summary>
        /// Both methods set Size, which triggers the control's resize and layout.
        /// </summary>
        internal static void SetSize(Control control, Size size) => control.Size = size;

        internal static void Call(Control control, Size size) => control.Size = size;
    }
}
