/*
 * Assigns the tooltip info in a GetActiveObjectInfo handler, which decides the tooltip the
 * controller shows.
 */
using DevExpress.Utils;

namespace alleBex
{
    internal static class Shader
    {
        internal static void Invoke(ToolTipControllerGetActiveObjectInfoEventArgs args, ToolTipControlInfo info) => args.Info = info;
    }
}
