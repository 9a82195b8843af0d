using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    // Members of ControlExtensions that first-commit callers use under names no piece defines and
    // that no existing member stands for (/work/renames.md lists the names pointed at existing
    // members).
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// The handles of the view's data rows in the order the view shows them, so its grouping,
        /// sorting and filtering decide which rows are walked and in what order; group rows are
        /// left out.
        /// </summary>
        public static IEnumerable<int> GetRowHandles(this GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(view.GetVisibleRowHandle).Where(view.IsDataRow).ToList();
        }

        /// <summary>
        /// The row objects of the view's selected data rows, or of all its shown rows when none is
        /// selected.
        /// </summary>
        public static IEnumerable<T> GetSelectedOrAll<T>(this GridView view) where T : class
        {
            List<T> selected = view.GetDataRows<T>().Where(row => row != null).ToList();
            return selected.Count > 0 ? selected : view.GetVisibleDataRows<T>();
        }

        /// <summary>
        /// Shows the items in the grid: the grid's data source becomes the items.
        /// </summary>
        public static void BindTo<T>(this GridControl grid, IEnumerable<T> items)
        {
            grid.DataSource = items;
        }

        /// <summary>
        /// Lets the user pick one of the listed items (shown by their texts) in an input box owned
        /// by owner, or by the window ownerHandle stands for when owner is null; the item's key
        /// comes back, defaultAnswer when the box is cancelled.
        /// </summary>
        public static T ShowSelectionDialog<T>(IWin32Window owner, IntPtr ownerHandle, Stream image, string caption, string label, string description, Dictionary<T, string> selectList, T defaultAnswer)
        {
            IWin32Window parent = owner ?? (ownerHandle == IntPtr.Zero ? null : new WindowHandleWrapper(ownerHandle));
            return ShowInputBox(parent, image, caption, label, description, null, selectList, defaultAnswer);
        }

        /// <summary>
        /// Sorts the view by the column, smallest first; gives the column back.
        /// </summary>
        public static GridColumn SortAscending(this GridColumn column)
        {
            column.SortOrder = ColumnSortOrder.Ascending;
            return column;
        }

        /// <summary>
        /// Enables or disables the controls the container holds, and the other controls given with
        /// them.
        /// </summary>
        public static void ControlsEnabled(this Control container, bool enabled, params Control[] others)
        {
            foreach (Control control in container.Controls.Cast<Control>().Concat(others ?? Array.Empty<Control>()))
            {
                control.Enabled = enabled;
            }
        }

        /// <summary>
        /// Offers the parameter names in the combo box: its items become the names.
        /// </summary>
        public static void PopulateParametersComboBox(this ComboBoxEdit comboBox, IEnumerable<string> parameterNames)
        {
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(parameterNames.Cast<object>().ToArray());
        }

        /// <summary>
        /// Offers the parameter names in the name editor: its words become the names.
        /// </summary>
        public static void PopulateParametersComboBox(this DynamicNameTextEdit textEdit, IEnumerable<string> parameterNames)
        {
            textEdit.Properties.AddWords(parameterNames);
        }

        /// <summary>
        /// Lets the user pick a family file, starting at the path the editor holds; a picked file
        /// becomes the editor's text. Gives the dialog's result.
        /// </summary>
        public static DialogResult DestinationAsFamilyPathWithDialog(this TextEdit textEdit)
        {
            using (XtraOpenFileDialog dialog = CreateOpenFileDialog("rfa", textEdit.Text))
            {
                DialogResult result = dialog.ShowDialog(textEdit.FindForm());
                if (result == DialogResult.OK)
                {
                    textEdit.Text = dialog.FileName;
                }
                return result;
            }
        }

        /// <summary>
        /// Makes the check boxes one choice: checking one of them clears the others (the group
        /// handler CheckEditGroup does the work).
        /// </summary>
        public static void AsRadioGroup(this IEnumerable<CheckEdit> checks, CheckEditGroupOptions options)
        {
            ConnectCheckEdits(checks, null);
        }

        /// <summary>
        /// Makes the check boxes one choice with this one among them (see AsRadioGroup).
        /// </summary>
        public static void WithConnectedMutuallyExclusiveCheckedBehavior(this CheckEdit selected, IEnumerable<CheckEdit> checks)
        {
            ConnectCheckEdits(checks, selected);
        }

        private static void ConnectCheckEdits(IEnumerable<CheckEdit> checks, CheckEdit selected)
        {
            CheckEditGroup group = new CheckEditGroup { Checks2 = checks.ToArray(), Selected2 = selected };
            foreach (CheckEdit check in group.Checks2)
            {
                group.SubscribeCheckChanged(check);
            }
        }

        /// <summary>
        /// The other controls beside the check box (those of its parent) are enabled exactly while
        /// it is checked.
        /// </summary>
        public static void EnableSiblingsWhenChecked(this CheckEdit checkEdit)
        {
            if (checkEdit.Parent == null)
            {
                return;
            }
            foreach (Control sibling in checkEdit.Parent.Controls.Cast<Control>().Where(control => control != checkEdit).ToList())
            {
                checkEdit.BindCheckEditToControl(sibling);
            }
        }

        /// <summary>
        /// Runs the action on the control's own thread: through Invoke when called from another
        /// thread, at once otherwise.
        /// </summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Closes the form with the given result.
        /// </summary>
        public static void CloseForm(this Form form, DialogResult result)
        {
            form.DialogResult = result;
            form.Close();
        }

        /// <summary>
        /// Gives the control the tool tip text through the controller; with a title the tip is
        /// shown as a super tip with that title (SetSuperTip).
        /// </summary>
        public static void SetToolTip(this BaseControl control, string title, ToolTipController toolTipController, string text)
        {
            control.ToolTipController = toolTipController;
            if (string.IsNullOrEmpty(title))
            {
                control.ToolTip = text;
            }
            else
            {
                control.SetSuperTip(text, title, null);
            }
        }
    }
}
