/*
 * A settings form that edits the selection filter's network location and its reset-view hotkey.
 * The constructor loads both values from SelectionFilterManager into the editors, masks the hotkey
 * entry, and adds a validator that rejects any hotkey already shown in the grid column it is
 * given. The browse button fills the location from a folder dialog. SaveSettings writes both
 * values back to SelectionFilterManager and warns when the location differs.
 */
using alleBex.Core.Extensions;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.SelectionFilter;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterSettings : ValidatableForm
    {
        protected override void SaveSettings()
        {
            // This flag must be computed before the next line overwrites the stored location. For
            // example, a stored "\\srv\a" against a typed "\\srv\b" has no prefix match, so the
            // warning is shown.
            bool locationChanged = !StringExtensions.StartsWithOrdinal(SelectionFilterManager.NetworkLocation, this.NetworkLocationTextEdit.Text);

            SelectionFilterManager.NetworkLocation = this.NetworkLocationTextEdit.Text;
            // A null EditValue stores a null hotkey rather than an empty string.
            SelectionFilterManager.ResetViewHotKey = this.ResetViewHotKeyTextEdit.EditValue?.ToString();

            if (locationChanged)
            {
                Dialogs.ShowWarning(Properties.Resources.NetworkLocationChangedMessage, Properties.Resources.NetworkLocationChangedCaption);
            }
        }

        private void NetworkLocationBrowseButton_Click(object sender, EventArgs e)
        {
            // The dialog starts at the typed path only when that directory exists; otherwise the
            // start path is empty.
            var dialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog() { Description = this.NetworkLocationGroupControl.Text, SelectedPath = Directory.Exists(this.NetworkLocationTextEdit.Text) ? this.NetworkLocationTextEdit.Text : "" }.ApplyDialogDefaults(null, string.Empty);

            using (dialog)
            {
                // Only OK writes the path back; cancelling leaves the typed text unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.NetworkLocationTextEdit.Text = dialog.SelectedPath;
                }
            }
        }

        #region Public_Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionFilterSettings"/> class.
        /// </summary>
        /// <param name="hotkeyColumn">The hotkey column.</param>
        /// <param name="defaultHotkeys">The default hotkeys.</param>
        public SelectionFilterSettings(DevExpress.XtraGrid.Columns.GridColumn hotkeyColumn, string defaultHotkeys)
        {
            this.InitializeComponent();

            this.Text = string.Format(Properties.Resources.SelectionFilterSettingsCaption, new DefaultStreamFactory().CommandName);
            // The designer's label text acts as a format string, and defaultHotkeys fills its
            // placeholder.
            this.ResetViewHotKeyLabelControl.Text = string.Format(this.ResetViewHotKeyLabelControl.Text, defaultHotkeys);
            this.NetworkLocationTextEdit.Text = SelectionFilterManager.NetworkLocation;
            this.ResetViewHotKeyTextEdit.Text = SelectionFilterManager.ResetViewHotKey;

            this.ResetViewHotKeyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Mask accepts optional Ctrl+, Shift+, Alt+ in that order, then one key: F1-F12 or a
            // letter. The
            // lookahead allows at most one "+" after the last, so "Ctrl+Shift+A" passes the prefix
            // checks.
            this.ResetViewHotKeyTextEdit.Properties.Mask.EditMask = @"^(?=(.*\+[^\+]{0,}){0,1}$)(Ctrl\+)?(Shift\+)?(Alt\+)?(F([1-9]|1[0-2])|[a-zA-Z])$";

            // The tracker is created when the form loads, by which time the editors already hold
            // the values set above.
            this.Load += (sender, e) => this.DirtyTracker = new FormDirtyTracker(this, true);
            this.NetworkLocationBrowseButton.Click += new EventHandler(this.NetworkLocationBrowseButton_Click);

            // The rule returns null for a valid value or a message for a conflict; a conflict is
            // reported as a Critical error.
            this.Validator
                .CreateEditValidator<DevExpress.XtraEditors.TextEdit>(this.ResetViewHotKeyTextEdit, null)
                .AddRule
                (
                    textEdit =>
                    {
                        string hotkey = StringCasts.AsString(textEdit.EditValue);

                        // A blank hotkey is never flagged. Otherwise it is rejected when any row's
                        // display text in the hotkey column equals it; the check scans every row on each
                        // validation.
                        if (hotkey == null
                            || StringExtensions.IsNullOrEmpty(hotkey)
                            || !Enumerable.Range(0, hotkeyColumn.View.RowCount).Any(rowHandle => string.Equals(hotkeyColumn.View.GetRowCellDisplayText(rowHandle, hotkeyColumn), hotkey, StringComparison.Ordinal)))
                        {
                            return null;
                        }

                        // The message names the clashing value, for example "Ctrl+A" when a row
                        // already shows "Ctrl+A".
                        return string.Format(Properties.Resources.HotkeyInUseMessage, hotkey);
                    },
                    DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical
                );
        }

        #endregion Public_Constructors
    }
}
