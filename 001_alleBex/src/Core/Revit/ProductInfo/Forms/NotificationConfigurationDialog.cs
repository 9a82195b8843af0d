/*
 * Lets the user edit the notification settings held in NotificationManager.Configuration and
 * trigger an immediate notification check. ShowConfigurationDialog copies the stored tuple into
 * the editors, shows the dialog modally, and writes the edited values back only when it closes
 * with OK. The update button calls CheckForNotifications and reports either success or the
 * formatted exception text.
 */
using alleBex.Core.Revit.UI;
using System;
using System.Windows.Forms;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    internal sealed partial class NotificationConfigurationDialog : ValidatableForm
    {
        private NotificationConfigurationDialog()
        {
            InitializeComponent();

            // Keeps the interval at 1 or more; the designer sets the upper bound to 24.
            IntervalCheckSpinEdit.Properties.MinValue = 1;
        }
        public static bool ShowConfigurationDialog()
        {
            using var dialog = new NotificationConfigurationDialog();

            dialog.Text = new NotificationSettingsInfo().Title;

            DialogShowHelper.Prepare(dialog, new NotificationSettingsInfo(), true);

            var configuration = NotificationManager.Configuration;

            // The interval is stored as a double, but SpinEdit works in decimal, so it is cast
            // here and cast back on save.
            dialog.IntervalCheckSpinEdit.Value = (decimal)configuration.Item1;
            dialog.IncludeNormalIndicatorCheckEdit.Checked = NotificationManager.Configuration.Item2;
            dialog.ShowPopupsCheckEdit.Checked = NotificationManager.Configuration.Item3;
            dialog.IncludeNormalPopupCheckEdit.Checked = NotificationManager.Configuration.Item4;

            // Cancel or any other non-OK result returns false and leaves the stored configuration
            // unchanged.
            if (dialog.ShowDialog(ColorizerSettingsKey.OwnerWindow) != DialogResult.OK)
            {
                return false;
            }

            // The fifth element passes back the current LastChecked, so saving does not alter the
            // last check time.
            NotificationManager.Configuration =
            (
                (double)dialog.IntervalCheckSpinEdit.Value,
                dialog.IncludeNormalIndicatorCheckEdit.Checked,
                dialog.ShowPopupsCheckEdit.Checked,
                dialog.IncludeNormalPopupCheckEdit.Checked,
                NotificationManager.LastChecked
            );

            return true;
        }
        private void OnUpdateNotifications(object sender, EventArgs e)
        {
            try
            {
                NotificationManager.CheckForNotifications(true);

                MessageHelper.ShowInformation
                (
                    string.Format(NotificationMessages.UpdateSucceeded, new NotificationUpdateInfo().Title),
                    UpdateNotificationsButton.FindForm()
                );
            }
            catch (Exception exc)
            {
                // The exception is caught and shown with the dialog as owner, so a failed check
                // does not close the dialog.
                MessageHelper.ShowError
                (
                    string.Concat
                    (
                        string.Format(NotificationMessages.UpdateFailed, new NotificationUpdateInfo().Title),
                        "",
                        ExceptionMessageFormatter.Format(exc)
                    ),
                    UpdateNotificationsButton.FindForm()
                );
            }
        }
    }
}
