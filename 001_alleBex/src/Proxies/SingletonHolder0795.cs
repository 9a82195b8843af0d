/*
 * Sets IncludeNormalInPopup on notification info to the given flag.
 */
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class SingletonHolder0795
    {
        internal static void Call(NotificationInfo info, bool value) => info.IncludeNormalInPopup = value;
    }
}
