using DevExpress.Utils;

namespace alleBex
{
    internal static class InstanceHolder0345
    {
        /// <summary>
        /// Mouse position in client coordinates of the control.
        /// </summary>
        internal static System.Drawing.Point Invoke(ToolTipControllerGetActiveObjectInfoEventArgs args) => args.ControlMousePosition;
    }
}
