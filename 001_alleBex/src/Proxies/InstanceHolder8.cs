/*
 * Returns whether automatic checking is enabled in the notification info.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class InstanceHolder8
    {
        internal static bool Call(NotificationInfo info) => info.AutomaticCheckEnabled;
    }
}
