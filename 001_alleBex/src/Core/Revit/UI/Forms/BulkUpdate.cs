/*
 * Builds a modal dialog on the fly that lists the grid's editable columns and asks for one value
 * for the chosen column. On OK, `TryConvert` turns the typed or picked text into a value of that
 * column's type, and the value goes to `applyAction`. A conversion failure shows an error instead.
 * The nested `ColumnItem` lets the column combo show captions while still carrying the
 * `GridColumn` picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// The bulk update of a grid: one value given for one column is written to every selected row
    /// through the grid's apply action.
    /// </summary>
    internal static class BulkUpdate
    {
        /// <summary>
        /// Asks for a column and a value, then applies the value to the column of the selected
        /// rows. The columns offered are the visible, editable ones: those to include when a list
        /// is given, else all but those to exclude. A column with a selection list offers its
        /// choices; a column with a unit category takes a length in the document's units.
        /// </summary>
        internal static void BulkUpdateEditValues(string title,
                                                  GridView view,
                                                  Action<GridColumn, object> applyAction,
                                                  IEnumerable<GridColumn> excludeFromBulkUpdate,
                                                  IEnumerable<GridColumn> includeInBulkUpdate,
                                                  Dictionary<GridColumn, IEnumerable<string>> availableSelections,
                                                  Dictionary<GridColumn, UnitCategory?> columnsInfo)
        {
            // Without a view or an action there is nothing to show or apply, so no dialog opens.
            if (view == null || applyAction == null)
            {
                return;
            }

            // Null lists become empty. A non-empty include list wins outright: with include {A}
            // and exclude {A}, column A is still offered.
            GridColumn[] include = includeInBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            GridColumn[] exclude = excludeFromBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            GridColumn[] columns = view.Columns
                .Where(column => column.Visible && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly)
                .Where(column => include.Length > 0 ? include.Contains(column) : !exclude.Contains(column))
                .ToArray();
            // When no column is left after filtering, the method returns without opening a dialog.
            if (columns.Length == 0)
            {
                return;
            }

            // Every control is disposed when the method leaves the block, including on the early
            // returns after the dialog closes.
            using (var form = new XtraForm())
            using (var columnLabel = new LabelControl())
            using (var columnEdit = new ComboBoxEdit())
            using (var valueLabel = new LabelControl())
            using (var valueEdit = new ComboBoxEdit())
            using (var buttonPanel = new PanelControl())
            using (var okButton = new SimpleButton())
            using (var cancelButton = new SimpleButton())
            {
                form.Text = title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new System.Drawing.Size(360, 140);

                columnLabel.Text = string.Empty;
                columnLabel.Dock = DockStyle.Top;
                columnEdit.Dock = DockStyle.Top;
                // The column can only be picked from the list. The value combo keeps its text
                // editor, so a value outside the offered choices can still be typed.
                columnEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                columnEdit.Properties.Items.AddRange(columns.Select(column => (object)new ColumnItem(column)).ToArray());
                valueLabel.Dock = DockStyle.Top;
                valueEdit.Dock = DockStyle.Top;

                // Runs on every column change. It clears both the choices and the value, so text
                // entered for one column is not carried over to the next.
                void ShowChoices()
                {
                    GridColumn column = (columnEdit.SelectedItem as ColumnItem)?.Column;
                    valueLabel.Text = column?.GetCaption() ?? string.Empty;
                    valueEdit.Properties.Items.Clear();
                    valueEdit.EditValue = null;
                    // A column with no entry, or a null entry, gets an empty list; free text still
                    // works.
                    if (column != null && availableSelections != null && availableSelections.TryGetValue(column, out IEnumerable<string> choices) && choices != null)
                    {
                        valueEdit.Properties.Items.AddRange(choices.Cast<object>().ToArray());
                    }
                }

                columnEdit.SelectedIndexChanged += (sender, e) => ShowChoices();
                columnEdit.SelectedIndex = 0;
                // Called directly after selecting the first column so the label and choices fit
                // that column before the dialog opens. Running it twice is harmless because it
                // clears first.
                ShowChoices();

                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.Dock = DockStyle.Right;
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.Dock = DockStyle.Right;
                buttonPanel.Dock = DockStyle.Bottom;
                buttonPanel.Height = 32;
                buttonPanel.Controls.Add(okButton);
                buttonPanel.Controls.Add(cancelButton);
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                // Docked controls are laid out from the last one added. The button panel therefore
                // takes the bottom, and the rest stack from the top: column label, column combo,
                // value label, value combo.
                form.Controls.Add(valueEdit);
                form.Controls.Add(valueLabel);
                form.Controls.Add(columnEdit);
                form.Controls.Add(columnLabel);
                form.Controls.Add(buttonPanel);

                // Any close other than OK drops the entry without applying it.
                if (form.ShowDialog(view.GridControl?.FindForm()) != DialogResult.OK)
                {
                    return;
                }

                GridColumn selected = (columnEdit.SelectedItem as ColumnItem)?.Column;
                if (selected == null)
                {
                    return;
                }

                // With no unit map or no entry for the column, `unitCategory` stays null and the
                // plain type conversion is used.
                UnitCategory? unitCategory = null;
                columnsInfo?.TryGetValue(selected, out unitCategory);
                if (TryConvert(valueEdit.Text, selected.ColumnType, unitCategory, out object value))
                {
                    applyAction(selected, value);
                }
                else
                {
                    Dialogs.ShowError(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", selected.GetCaption(), valueEdit.Text), title);
                }
            }
        }

        /// <summary>
        /// Reads the text as a value of the column's type: a length in the document's units for a
        /// column with a unit category, else the type's own conversion; empty text gives null.
        /// </summary>
        private static bool TryConvert(string text, Type type, UnitCategory? unitCategory, out object value)
        {
            // Empty text counts as a successful conversion, so `applyAction` receives null.
            value = null;
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            // The unit path needs an open document; without one, a unit column falls back to type
            // conversion. On a failed parse, `value` is still set, but the false result keeps the
            // caller from using it.
            if (unitCategory.HasValue && DocumentProvider.Document != null)
            {
                bool parsed = RevitExtensions2.TryParseLength(text, DocumentProvider.Document, unitCategory.Value, out double length);
                value = length;
                return parsed;
            }

            // Nullable types are unwrapped (int? becomes int), and a null type is read as string.
            Type target = Nullable.GetUnderlyingType(type) ?? type ?? typeof(string);
            if (target == typeof(string) || target == typeof(object))
            {
                value = text;
                return true;
            }

            TypeConverter converter = TypeDescriptor.GetConverter(target);
            try
            {
                // Parses with the current culture, so a double column reads "1,5" as 1.5 where the
                // comma is the decimal separator.
                value = converter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
                return true;
            }
            catch (Exception exception) when (exception is FormatException || exception is NotSupportedException || exception.InnerException is FormatException)
            {
                return false;
            }
        }

        private sealed class ColumnItem
        {
            internal ColumnItem(GridColumn column)
            {
                Column = column;
            }

            internal GridColumn Column { get; }

            /// <summary>
            /// The column combo shows this text, so each entry appears under its column caption.
            /// </summary>
            public override string ToString() => Column.GetCaption();
        }
    }
}
