/*
 * Writes the given number into a NotificationInfo's CheckInterval property.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class Host090
    {
        internal static void Call(NotificationInfo info, double value) => info.CheckInterval = value;
    }
}
