namespace alleBex
{
    /// <summary>
    /// The notification settings as the settings dialog edits them, kept by UpdateNotifier:
    /// the check interval in hours, whether normal notifications count in the ribbon indicator,
    /// whether new notifications pop up, whether normal ones pop up too, and when the last one
    /// was seen.
    /// </summary>
    internal static class NotificationManager
    {
        /// <summary>
        /// When the newest notification seen so far was sent.
        /// </summary>
        internal static System.DateTime LastChecked => UpdateNotifier.LastNotificationTime.Value;

        /// <summary>
        /// The settings; setting them stores them and restarts the scheduled check with them. Both
        /// "include normal" choices are one setting of UpdateNotifier, taken from the popup choice.
        /// </summary>
        internal static (double CheckIntervalHours, bool IncludeNormalInIndicator, bool ShowPopups, bool IncludeNormalInPopup, System.DateTime LastChecked) Configuration
        {
            get
            {
                var settings = UpdateNotifier.Settings.Value;
                return (settings.CheckIntervalHours, settings.IncludeNormal, settings.Enabled, settings.IncludeNormal, settings.LastNotified);
            }
            set
            {
                UpdateNotifier.Settings.Value = (value.ShowPopups, value.CheckIntervalHours, value.IncludeNormalInPopup, value.LastChecked);
                UpdateNotifier.RunScheduledCheck();
            }
        }

        /// <summary>
        /// Checks for new notifications now; with wait, the caller waits and gets any failure.
        /// </summary>
        internal static void CheckForNotifications(bool wait) => UpdateNotifier.StartUpdateCheck(wait);
    }
}
