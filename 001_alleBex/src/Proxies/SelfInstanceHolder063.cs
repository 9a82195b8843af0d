/*
 * Returns the CheckInterval value, a double, of the given NotificationInfo.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class SelfInstanceHolder063
    {
        internal static double Call(NotificationInfo info) => info.CheckInterval;
    }
}
