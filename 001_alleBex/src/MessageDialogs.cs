using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.UI;

namespace alleBex
{
	/// <summary>
	/// Shows a DevExpress Xtra-Message box that the user can suppress.
	/// </summary>
	internal sealed partial class MessageDialogs
	{
		#region Public enum
		/// <summary>
		/// Display type of the message box
		/// </summary>
		public enum DialogIcon
		{
			/// <summary>
			/// Question is logged at Info level; only Error and Warning map to their own log
			/// levels.
			/// </summary>
			Information,
			Warning,
			Error,
			Question
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Shows a message dialog unless the user has suppressed it.
		/// </summary>
		/// <param name="owner">Owner window</param>
		/// <param name="feature">Feature that was being performed when the dialog was displayed.</param>
		/// <param name="message">Text to display in the message box</param>
		/// <param name="title">Title of the message box</param>
		/// <param name="okButtonText">Text of the OK button.</param>
		/// <param name="cancelButtonText">Text of the Cancel button.</param>
		/// <param name="showCancel">If set to true, the message box also has a Cancel button.</param>
		/// <param name="iconKind">Icon of the message box.</param>
		/// <returns>Returns true if the user confirmed the dialog or the dialog is suppressed.</returns>
		public static bool ShowSuppressibleMessage(Form owner, string feature, string message, string title,
			string okButtonText = null, string cancelButtonText = null, bool showCancel = false, DialogIcon iconKind = DialogIcon.Information)
		{
			Icon GetIcon()
			{
				switch (iconKind)
				{
					case DialogIcon.Information:
						return SystemIcons.Information;
					case DialogIcon.Warning:
						return SystemIcons.Warning;
					case DialogIcon.Error:
						return SystemIcons.Error;
					case DialogIcon.Question:
						return SystemIcons.Question;
					default:
						// Reached only for a value outside the four named kinds.
						return IconHolder.Value;
				}
			}

			//Select the log level depending on the icon type.
			var level = iconKind == DialogIcon.Error
				? Logger2.LogLevel.Error
				: iconKind == DialogIcon.Warning ? Logger2.LogLevel.Warn : Logger2.LogLevel.Info;

			// Logging runs before the suppression check, so suppressed messages still leave a log
			// entry.
			Logger2.Instance?.Write(level, "Message dialog for " + feature + ": " + title);
			Logger2.Instance?.Write(level, message);

			// Null texts fall back to the localized resource strings before the Showing handler
			// reads them.
			cancelButtonText ??= Properties.Resources.CancelButtonText;
			okButtonText ??= Properties.Resources.OkButtonText;

			SuppressibleDialogMessage dialog;
			// A false result means the stored entry is suppressed, so nothing is shown and the
			// caller is treated as having confirmed.
			if (!TryGetDialogMessage(feature, message, title, out dialog))
			{
				Logger2.Instance?.Write(level, "The message is suppressed.");
				return true;
			}

			dialog.Message = message;

			var buttons = !showCancel
				? new[] { DialogResult.OK }
				: new[] { DialogResult.OK, DialogResult.Cancel };

			// A null owner falls back to the main window so the box stays parented; the title goes
			// through a format call under the current culture.
			var xtramsgbox = new XtraMessageBoxArgs(null, owner ?? ColorizerSettingsKey.MainWindow, message,
				string.Format(CultureInfo.CurrentCulture, "{0}", title), buttons, GetIcon(), 0,
				DefaultBoolean.True, MessageBeepSound.None);

			xtramsgbox.Showing += (_, e) =>
			{
				e.Buttons[DialogResult.OK].Text = okButtonText;
				// Only present when showCancel is true, so the null check keeps the OK-only box
				// from failing.
				SimpleButton cancelButton = e.Buttons[DialogResult.Cancel];
				if (cancelButton != null) cancelButton.Text = cancelButtonText;
			};
			xtramsgbox.LookAndFeel = UserLookAndFeel.Default;
			xtramsgbox.DoNotShowAgainCheckBoxVisible = true;
			xtramsgbox.Closed += (_, e) =>
			{
				// Suppression is recorded only when OK closes the box with the do-not-show-again
				// box ticked; Cancel or an unticked box clears it again.
				dialog.IsSuppressed = e.Result == DialogResult.OK && !e.Visible;
			};

			var accepted = XtraMessageBox.Show(xtramsgbox) == DialogResult.OK;
			// A one-button box can only return OK, so the result is logged only when Cancel was
			// offered.
			if (buttons.Length > 1)
			{
				Logger2.Instance?.Write(level, string.Format("Dialog result: {0}", accepted));
			}

			return accepted;
		}
		#endregion
	}
}
