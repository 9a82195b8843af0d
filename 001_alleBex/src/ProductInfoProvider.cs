using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    /// <summary>
    /// The product's own information.
    /// </summary>
    internal static class ProductInfoProvider
    {
        /// <summary>
        /// The product's notification defaults: automatic checks on, every ten hours, normal
        /// notifications not in popups.
        /// </summary>
        internal static NotificationInfo GetNotificationInfo() => new NotificationInfo();
    }
}
