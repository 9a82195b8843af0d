/*
 * Returns the LastNotificationTime, which is held as a string, from the notification info.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class SentinelHolder1052
    {
        internal static string Call(NotificationInfo info) => info.LastNotificationTime;
    }
}
