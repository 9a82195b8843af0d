namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Messages about a check for notifications; {0} is the check's title.
    /// </summary>
    internal static class NotificationMessages
    {
        internal static string UpdateSucceeded => Strings.NotificationsUpdateSucceeded;

        internal static string UpdateFailed => Strings.NotificationsUpdateFailed;
    }
}
