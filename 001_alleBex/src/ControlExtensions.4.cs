using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Extension methods for DevExpress controls.
    /// </summary>
    internal static partial class ControlExtensions
    {

        /// <summary>
        /// Assign a ToolTip to a Control of BaseControl type.
        /// </summary>
        /// <param name="control">The Control linked to the ToolTip.</param>
        /// <param name="toolTipController">The ToolTipController to assign to the Control.</param>
        /// <param name="target">The Control whose ToolTip text is used as the format.</param>
        /// <param name="tipParameters">The values inserted into the ToolTip text.</param>
        public static void ShowToolTip(this BaseControl control, ToolTipController toolTipController, BaseControl target, params string[] tipParameters)
        {
            control.ToolTipController = toolTipController;
            // The text of target's ToolTip is used as a composite format string, so its {0}, {1},
            // … placeholders are filled from tipParameters. A placeholder index with no matching
            // parameter throws a FormatException.
            control.ToolTip = string.Format(target.ToolTip, tipParameters);
        }

        /// <summary>
        /// Determine the selected data RowHandles of a ColumnView.
        /// </summary>
        /// <param name="view">The original ColumnView.</param>
        /// <returns>The selected RowHandles that are data rows.</returns>
        public static IEnumerable<int> GetDataRowHandles(this DevExpress.XtraGrid.Views.Base.ColumnView view)
        {
            // Views that are not a GridView have no selection here and yield an empty sequence.
            int[] rowHandles = (view as GridView)?.GetSelectedRows();
            // Group rows and other non-data handles are filtered out, leaving only handles that
            // map to data rows.
            return (rowHandles ?? Array.Empty<int>()).Where(view.IsDataRow);
        }

        public static IEnumerable<ElementType2> GetDataRows<ElementType2>(this DevExpress.XtraGrid.Views.Base.ColumnView view)
        { 
            // For a GridView only data-row handles are used. Any other view falls back to its raw
            // selected handles.
            var rowHandles = (view as GridView)?.GetDataRowHandles() ?? (view.GetSelectedRows() as IEnumerable<int>);
            // A row that is not an ElementType2 yields default rather than being skipped, so the
            // result keeps one entry per handle.
            return rowHandles.Select(handle => view.GetRow(handle) is ElementType2 row ? row : default);
        }

        public static ElementType2 GetFocusedRowAs<ElementType2>(this GridView view)
        {
            // A focused group row has no data object, so default is returned.
            if (view.IsGroupRow(view.FocusedRowHandle))
            {
                return default;
            }
            var data = view.GetRow(view.FocusedRowHandle);
            if (data is ElementType2 handleData)
            {
                return handleData;
            }
            return (default);

        }


        public static IEnumerable<string> GetCheckedItemTexts(this RepositoryItemCheckedComboBoxEdit control)
        {
            return control.Items
                .Where(item => item.CheckState == CheckState.Checked)
                .Select(item => item.Description);
        }

        public static void SetCheckedValues(this RepositoryItemCheckedComboBoxEdit control, IEnumerable<string> variables, bool clearChecks)
        {
            // A null list is treated as empty. When clearChecks is false, existing checks stay and
            // are only added to.
            var checkedValues = (variables ?? Array.Empty<string>()).ToList();
            if (clearChecks)
            {
                control.Items
                    .ForEach(item => item.CheckState = CheckState.Unchecked);
            }
            // Items are matched by exact, case-sensitive Description equality.
            control.Items
                .Where(item => checkedValues.Contains(item.Description))
                .ForEach(item => item.CheckState = CheckState.Checked);
        }

        public static IEnumerable<string> ParseItemValues(this RepositoryItemCheckedComboBoxEdit control, string separator)
        {
            string name = separator;
            char[] chars = new char[1];
            chars[0] = control.SeparatorChar;
            // The string is split on the control's SeparatorChar, empty pieces are dropped, and
            // each piece keeps only the text before its first '='. For example, "a=1,b=2" with ','
            // gives "a" and "b".
            return name.Split(chars, StringSplitOptions.RemoveEmptyEntries).Select(text => text.Split('=')?.FirstOrDefault());
        }


        /// <summary>
        /// This returns the text of every item, checked or not.
        /// </summary>
        public static IEnumerable<string> GetCheckedListItemTexts(this CheckedListBoxControl control) => Enumerable.Range(0, control.ItemCount).Select(control.GetItemText);

        public static T ShowInputBox<T>(IWin32Window parent, Stream image, string caption, string label, string description, string selected, Dictionary<T, string> selectList, T defaultAnswer = default)
        {
            if (selectList == null)
            {
                selectList = new Dictionary<T, string>();
            }
            XtraInputBoxArgs args = new XtraInputBoxArgs(parent, label, description, selected);
            ComboBoxEdit input = new ComboBoxEdit();
            if (selectList.Any())
            {
                input.Properties.Items.AddRange(selectList.Values.ToArray());
                input.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else
            {
                // With no list, the dropdown buttons are removed so the editor acts as a plain
                // text box.
                input.Properties.Buttons.Clear();
            }
            args.Editor = input;
            args.Showing += (sender, e) =>
            {
                e.Form.Text = caption;
                if (image != null)
                {
                    e.Form.Icon = new System.Drawing.Icon(image);
                }
            };
            var button = XtraInputBox.Show(args);
            if (button == null)
            {
                // A null result from the input box is treated as a cancel, so defaultAnswer is
                // returned.
                return defaultAnswer;
            }
            if (!selectList.Any())
            {
                // With no list, the response is returned when it is a T, otherwise defaultAnswer.
                return button is T typed ? typed : defaultAnswer;
            }
            // The chosen display text is mapped back to its key. With duplicate texts, the first
            // key in enumeration order wins. With no match, defaultAnswer is returned.
            return selectList.Where(pair => pair.Value == ((string)button)).Select(pair => pair.Key).DefaultIfEmpty(defaultAnswer).FirstOrDefault();

        }
        public static T ShowDictionaryInputBox<T>(this Dictionary<T, string> selectList, IWin32Window parent, Stream image, string caption, string label, string description, T selected, T defaultAnswer)
        {
            // If selected is not a key, keySelected stays null and no text is preselected.
            selectList.TryGetValue(selected, out var keySelected);
            return ShowInputBox(parent, image, caption, label, description, keySelected, selectList, defaultAnswer);
        }

        /// <summary>
        /// Asks the user to pick one of the choices (shown by their texts), starting on
        /// defaultChoice; cancelling gives cancelValue. The help link is not shown by the input box.
        /// </summary>
        public static T ShowChoiceDialog<T>(Dictionary<T, string> choices, IWin32Window owner, Stream icon, string helpUrl, string caption, string prompt, T defaultChoice, T cancelValue)
        {
            return ShowChoiceDialog(choices, owner, icon != null ? new System.Drawing.Icon(icon) : null, helpUrl, caption, prompt, defaultChoice, cancelValue);
        }

        /// <summary>
        /// As above, for an owner given by its window handle and an icon given as such.
        /// </summary>
        public static T ShowChoiceDialog<T>(Dictionary<T, string> choices, IntPtr owner, System.Drawing.Icon icon, string helpUrl, string caption, string prompt, T defaultChoice, T cancelValue)
        {
            return ShowChoiceDialog(choices, owner == IntPtr.Zero ? null : new WindowHandleWrapper(owner), icon, helpUrl, caption, prompt, defaultChoice, cancelValue);
        }

        private static T ShowChoiceDialog<T>(Dictionary<T, string> choices, IWin32Window owner, System.Drawing.Icon icon, string helpUrl, string caption, string prompt, T defaultChoice, T cancelValue)
        {
            choices.TryGetValue(defaultChoice, out string selectedText);
            XtraInputBoxArgs args = new XtraInputBoxArgs(owner, prompt, caption, selectedText);
            ComboBoxEdit input = new ComboBoxEdit();
            input.Properties.Items.AddRange(choices.Values.ToArray());
            input.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            args.Editor = input;
            args.Showing += (sender, e) =>
            {
                e.Form.Text = caption;
                if (icon != null)
                {
                    e.Form.Icon = icon;
                }
            };
            object answer = XtraInputBox.Show(args);
            if (answer == null)
            {
                return cancelValue;
            }
            // The chosen text is mapped back to its key; with duplicate texts the first key wins.
            return choices.Where(pair => pair.Value == (string)answer).Select(pair => pair.Key).DefaultIfEmpty(cancelValue).First();
        }

        /// <summary>
        /// The controls the control holds, and with recursive also those they hold, parents before
        /// their children.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(this Control control, bool recursive)
        {
            List<Control> controls = new List<Control>();
            foreach (Control child in control.Controls)
            {
                controls.Add(child);
                if (recursive)
                {
                    controls.AddRange(GetAllControls(child, true));
                }
            }
            return controls;
        }

        /// <summary>
        /// The row objects of the view's selected rows that are of the type asked for, in the order
        /// they were selected.
        /// </summary>
        public static IEnumerable<T> GetSelectedItems<T>(GridView view) where T : class
        {
            return view.GetSelectedRows().Select(view.GetRow).OfType<T>().ToList();
        }

        /// <summary>
        /// The colour of a cell value that cannot be taken as it is.
        /// </summary>
        public static System.Drawing.Color InvalidValueColor => System.Drawing.Color.Red;

        /// <summary>
        /// The background of a row that stands for an element of a linked model.
        /// </summary>
        public static System.Drawing.Color LinkedElementBackColor => System.Drawing.Color.LightYellow;

        /// <summary>
        /// The add-in's bars are fixed: the user cannot customize them, move them or switch them
        /// off from their menu.
        /// </summary>
        public static void ConfigureBarManager(BarManager manager)
        {
            manager.AllowQuickCustomization = false;
            manager.AllowShowToolbarsPopup = false;
            manager.AllowMoveBarOnToolbar = false;
        }

        /// <summary>
        /// Whether the Escape key is held down now, for long loops that the user may break off.
        /// </summary>
        public static bool IsEscapePressed() => System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Escape);

        /// <summary>
        /// The texts of the checked items as the editor joins them: the text split at the editor's
        /// separator, each part trimmed, empty parts left out.
        /// </summary>
        public static IEnumerable<string> ParseCheckedItems(this RepositoryItemCheckedComboBoxEdit item, string text)
        {
            return (text ?? "").Split(item.SeparatorChar).Select(part => part.Trim()).Where(part => part.Length > 0);
        }

        /// <summary>
        /// The row objects of the view's visible rows, in their visible order; rows of another type
        /// are left out.
        /// </summary>
        public static IEnumerable<T> GetVisibleDataRows<T>(this GridView view) where T : class
        {
            return Enumerable.Range(0, view.RowCount).Select(index => view.GetRow(view.GetVisibleRowHandle(index)) as T).Where(row => row != null).ToList();
        }

        public static bool PromptUntilValid(IWin32Window parent, string description, string message, string expectedText = null)
        {
            if (expectedText == null) expectedText = ExtensionResources.No;
            while (true)
            {
                XtraInputBoxArgs args = new XtraInputBoxArgs
                {
                    Owner = parent,
                    Caption = description,
                    Prompt = string.Concat(new string[] { message, StringResource.ReadString(1349), Environment.NewLine, StringResource.ReadString(1962), expectedText }),
                    DefaultResponse = ""
                };
                args.Showing += (sender, e) => e.Form.Icon = Properties.Resources.brand32;
                var answer = XtraInputBox.Show(args);
                // A cancel ends the prompt with false. Otherwise the trimmed answer only has to
                // start with expectedText, so "abcd" passes for "abc". Any other answer shows a
                // notice and prompts again.
                if (answer == null) return false;
                else if (StringExtensions.StartsWithOrdinal(((string)answer).Trim(), expectedText)) return true;
                else Dialogs.ShowNotice(ExtensionResources.AllebexTheValueEntered, StringHolder.Text);
            }
        }

    }
}
