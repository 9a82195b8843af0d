/*
 * Writes the given string into the notification info's LastNotificationTime property.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class Holder0736
    {
        internal static void Call(NotificationInfo info, string value) => info.LastNotificationTime = value;
    }
}
