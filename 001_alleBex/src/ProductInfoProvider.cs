using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    /// <summary>
    /// The product's own information.
    /// </summary>
    internal static class ProductInfoProvider
    {
        /// <summary>
        /// The notification settings stored in the user's settings, or the defaults (automatic
        /// checks on, every ten hours, normal notifications not in popups) while none are loaded.
        /// </summary>
        internal static NotificationInfo GetNotificationInfo() => GlobalUserSettingsDataBase.Get()?.NotificationInfo ?? new NotificationInfo();
    }
}
