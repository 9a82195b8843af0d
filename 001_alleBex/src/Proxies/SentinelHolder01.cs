/*
 * Reads the IncludeNormalInPopup flag from the given notification info.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class SentinelHolder01
    {
        internal static bool Call(NotificationInfo info) => info.IncludeNormalInPopup;
    }
}
