/*
 * Subscribes the handler to the tooltip controller's GetActiveObjectInfo event. Each call adds one
 * more subscription.
 */
using DevExpress.Utils;

namespace alleBex
{
    internal static class Holder725
    {
        internal static void Invoke(ToolTipController controller, ToolTipControllerGetActiveObjectInfoEventHandler handler) => controller.GetActiveObjectInfo += handler;
    }
}
