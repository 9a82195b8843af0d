/*
 * Schedules and runs background checks for notifications fetched from LicenseClient. New ones are
 * shown as popups, and the ribbon buttons are refreshed with the pending count. RunScheduledCheck
 * reads the cached settings tuple to start, retime or stop a shared timer, and the timer's Elapsed
 * handler calls StartUpdateCheck. StartUpdateCheck runs on a worker task, filters notifications
 * through ShouldNotify and advances the stored last-notification time so each notification is
 * considered once. All UI changes go through WindowService, and the timer, settings, last time and
 * button list are held in Setting instances shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.UI;
using alleBex.Properties;
using Timer = System.Timers.Timer;

namespace alleBex
{
    internal static class UpdateNotifier
    {
        internal const int DefaultCheckIntervalMinutes = 15;

        /// <summary>
        /// Defaults to DateTime.MinValue, so on the first check every notification with a later
        /// CreatedOn counts as new.
        /// </summary>
        private static readonly Setting<DateTime> lastNotificationTime =
            new Setting<DateTime>(
                StringResource.ReadString(166464),
                ResourceData.ReadInt32(34144) != 0,
                ResourceData.ReadInt32(34148) != 0,
                null,
                () => DateTime.MinValue);

        /// <summary>
        /// The default is built from NotificationInfo, whose CheckInterval is read as hours by
        /// RunScheduledCheck, so its default of 10 means a ten-hour interval.
        /// </summary>
        private static readonly Setting<(bool Enabled, double CheckIntervalHours, bool IncludeNormal, DateTime LastNotified)> settings =
            new Setting<(bool Enabled, double CheckIntervalHours, bool IncludeNormal, DateTime LastNotified)>(
                StringResource.ReadString(166537),
                ResourceData.ReadInt32(34152) != 0,
                ResourceData.ReadInt32(34156) != 0,
                null,
                () =>
                {
                    NotificationInfo notificationInfo =
                        ProductInfoProvider.GetNotificationInfo();

                    return
                    (
                        notificationInfo.AutomaticCheckEnabled,
                        notificationInfo.CheckInterval,
                        notificationInfo.IncludeNormalInPopup,
                        DateTime.MinValue
                    );
                });

        /// <summary>
        /// The timer is created once and shared, and its Elapsed handler calls StartUpdateCheck
        /// with rethrowOnError false, so errors from timed checks are reported but not thrown.
        /// </summary>
        private static readonly Setting<Timer> notificationsTimer =
            new Setting<Timer>(
                StringResource.ReadString(166610),
                ResourceData.ReadInt32(34160) != 0,
                ResourceData.ReadInt32(34164) != 0,
                null,
                () =>
                {
                    var timer =
                        new Timer();

                    timer.Elapsed +=
                        (sender, e) => StartUpdateCheck();

                    return
                        timer;
                });

        internal static List<PushButton> PushButtons =>
            Setting<List<PushButton>>.GetOrCreate(
                StringResource.ReadString(166391),
                ResourceData.ReadInt32(34132) != 0);

        internal static Setting<DateTime> LastNotificationTime =>
            lastNotificationTime;

        internal static Setting<(bool Enabled, double CheckIntervalHours, bool IncludeNormal, DateTime LastNotified)> Settings =>
            settings;

        private static Setting<Timer> NotificationsTimer =>
            notificationsTimer;

        internal static void RunScheduledCheck()
        {
            Timer t = NotificationsTimer.Value;
            // Example: CheckIntervalHours 10 gives 36,000,000 milliseconds. System.Timers.Timer
            // rejects an Interval of zero or less, so a zero setting throws on the next line.
            TimeSpan interval = TimeSpan.FromHours(Settings.Value.CheckIntervalHours);

            // The interval is reassigned on every call, so a changed setting reaches an already
            // running timer as well.
            t.Interval = interval.TotalMilliseconds;

            if (Settings.Value.Enabled)
            {
                // An immediate check runs only when the timer is being started; if it is already
                // running, only the interval changes, so repeated calls don't trigger extra
                // checks.
                if (!NotificationsTimer.Value.Enabled)
                {
                    StartUpdateCheck();

                    NotificationsTimer.Value.Start();
                }

                return;
            }

            // Reached only when checks are disabled.
            NotificationsTimer.Value.Stop();
        }

        /// <summary>
        ///     This method runs the check for new notifications on a background task.
        ///     New notifications are shown as popups and the ribbon buttons are updated with the pending count
        /// </summary>
        /// <param name="rethrowOnError">
        ///     <see langword="true" /> if the caller waits for the check and wants its errors rethrown,
        ///     otherwise <see langword="false" />
        /// </param>
        internal static void StartUpdateCheck(bool rethrowOnError = false)
        {
            // Runs on a thread-pool thread. Errors are caught and reported, and are rethrown
            // wrapped only when rethrowOnError is set.
            void TaskToRun()
            {
                try
                {
                    LicenseClient.NotificationItem[] notifications =
                        LicenseClient.GetNotifications().ToArray();

                    List<LicenseClient.NotificationItem> matchingRecords =
                        new List<LicenseClient.NotificationItem>();

                    // Sorted oldest first so LastNotificationTime ends at the newest CreatedOn.
                    // Example: with a stored time T0 and new items at T1 < T2, both are processed
                    // and the stored time becomes T2.
                    foreach (LicenseClient.NotificationItem notification in
                             notifications.Where(n => n.CreatedOn > LastNotificationTime.Value)
                                          .OrderBy(n => n.CreatedOn))
                    {
                        if (ShouldNotify(notification))
                        {
                            matchingRecords.Add(notification);
                        }

                        // Advanced for every new notification, including ones ShouldNotify
                        // rejects, so filtered-out items are never reconsidered. Because it is
                        // written inside the loop, items already passed stay marked as seen if a
                        // later step throws.
                        LastNotificationTime.Value =
                            notification.CreatedOn;
                    }

                    if (matchingRecords.Any())
                    {
                        // Popups are shown through WindowService rather than from the worker
                        // thread; the icon is loaded once and reused for every popup.
                        WindowService.Current.SafeInvoke(
                            StringResource.ReadString(380347),
                            () =>
                            {
                                Bitmap icon =
                                    ReflectionExtensions.ToBitmap(
                                        ReflectionExtensions.OpenEmbeddedResource(
                                            Assembly.GetExecutingAssembly(),
                                            StringResource.ReadString(166305)));

                                matchingRecords.ForEach(
                                    notification => NotificationPopup.ShowNotification(
                                        System.Windows.Forms.Application.ProductName,
                                        notification.Subject,
                                        LicenseClient.OpenDataFolder,
                                        icon,
                                        ResourceData.ReadInt32(104772)));
                            });
                    }

                    // Counts every fetched notification that passes ShouldNotify, not only the new
                    // ones, so the buttons reflect all pending items.
                    int totalCount =
                        notifications.Count(ShouldNotify);

                    WindowService.Current.SafeInvoke(
                        StringResource.ReadString(380384),
                        () =>
                        {
                            Assembly assembly =
                                Assembly.GetExecutingAssembly();

                            string resourceName;

                            // A nonzero count selects a separate embedded image; zero falls back
                            // to the same resource used as the popup icon.
                            if (totalCount != 0)
                            {
                                resourceName = StringResource.ReadString(380476);
                            }
                            else
                            {
                                resourceName = StringResource.ReadString(166305);
                            }

                            BitmapFrame image =
                                BitmapFrame.Create(
                                    ReflectionExtensions.OpenEmbeddedResource(assembly, resourceName));

                            // Each registered ribbon button gets the same frame for both image
                            // sizes and a tooltip that includes the count.
                            foreach (PushButton button in PushButtons)
                            {
                                button.Image = image;

                                button.LargeImage = image;

                                button.ToolTip =
                                    string.Format(Resources.PendingNotificationsToolTip, (object) totalCount);
                            }
                        });
                }
                catch (Exception ex)
                {
                    ErrorReporting.CurrentWindowService?.VerboseNotification(
                        StringResource.ReadString(380439));

                    // The wrapper is thrown inside the task, so the Wait below surfaces it to the
                    // caller as an AggregateException containing it.
                    if (rethrowOnError)
                    {
                        throw new InvalidOperationException(
                            string.Format(CultureInfo.CurrentCulture,
                                StringResource.ReadString(1349),
                                ex.Message));
                    }
                }
            }

            Task checkTask =
                Task.Run(TaskToRun);

            // Only a rethrowing caller blocks until the check finishes; otherwise the method
            // returns at once and the check continues in the background.
            if (rethrowOnError)
            {
                checkTask.Wait();
            }
        }

        /// <summary>
        /// With IncludeNormal off, only IsHighPriority notifications qualify; with it on, every
        /// notification does.
        /// </summary>
        internal static bool ShouldNotify(LicenseClient.NotificationItem notification)
        {
            if (!Settings.Value.IncludeNormal)
            {
                return
                    notification.IsHighPriority;
            }

            return
                true;
        }
    }
}
