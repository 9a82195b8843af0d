using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The status line of the add-in: what it is doing now, shown to the user and written to the
    /// session's log.
    /// </summary>
    internal static class StatusReporter
    {
        /// <summary>
        /// The status now: its text and how long it stays shown, in milliseconds; the default value
        /// when there is none.
        /// </summary>
        public static (string Text, int Duration) Current { get; private set; }

        /// <summary>
        /// Sets the status; the default value clears it.
        /// </summary>
        public static void Report((string Text, int Duration) status)
        {
            Current = status;
            if (!string.IsNullOrEmpty(status.Text))
            {
                ApplicationBase.Logger.LogInfo(status.Text);
            }
        }

        /// <summary>
        /// Reports a finished action; when <paramref name="show"/> holds, the user is notified too.
        /// </summary>
        public static void Report(string text, bool show)
        {
            ApplicationBase.ShowNotification(text, show);
        }

        /// <summary>
        /// Shows the state on the dialog's action bar, as the text of its OK button.
        /// </summary>
        internal static void Invoke(alleBex.Core.Revit.UI.ConfigurationFormAction action, string text) => action.OKButtonText = text;
    }
}
