/*
 * Adds up to three buttons to a DevExpress grid's embedded navigator: one for bulk-updating column
 * values, one for comparing changes, and one for showing the grid as a data table. Each
 * configuring method stores its settings in properties and returns the same toolbar, so calls can
 * be chained. A button's click handler reads those properties only when clicked, so the matching
 * configure method must run before the click. Buttons are added only when View is a GridView, and
 * each one is followed by an extra custom button that is added disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Utilities.Extensions;


namespace alleBex
{
    /// <summary>
    /// Container class for the data grid control that makes up the user interface
    /// that goes into each class.
    /// </summary>
    /// <typeparam name="ElementType2">Type that identifies a row</typeparam>
    sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
    {
        #region Public Methods

        /// <summary>
        /// Add the text and apply action to the Bulk Update button
        /// </summary>
        /// <param name="updateTextboxText">Title of the Update Textbox</param>
        /// <param name="applyAction">DataGridV2 Columns with Values to Apply to User Selection</param>
        /// <param name="excludeFromBulkUpdate">DataGridV2 Columns to Exclude from Bulk Update</param>
        /// <param name="includeInBulkUpdate">DataGridV2 Columns to Include in Bulk Update.
        /// This and <paramref name="excludeFromBulkUpdate"/> cannot be used simultaneously.</param>
        /// <param name="afterBulkUpdate">The <see cref="Action"/> to perform when the bulk update is complete.</param>
        public BulkUpdateToolbar<ElementType2> ConfigureBulkUpdate(
            string updateTextboxText = null,
            Action<GridColumn, object> applyAction = null,
            IEnumerable<GridColumn> excludeFromBulkUpdate = null,
            IEnumerable<GridColumn> includeInBulkUpdate = null,
            Func<Dictionary<GridColumn, IEnumerable<string>>> getSelections = null,
            Action afterBulkUpdate = null)
        {
            // The title is prefixed to kBulkUpdate with a kSpace separator; a null or empty title
            // gives kBulkUpdate alone, and Trim removes any leading or trailing whitespace.
            BulkUpdateText = string.Concat(updateTextboxText,
                                           !StringExtensions.IsNullOrEmpty(updateTextboxText) ? StringExtension.kSpace : "",
                                           ToolButton.kBulkUpdate).Trim();

            // A null applyAction keeps the previously set action instead of clearing it, unlike
            // the settings below, which are overwritten on every call.
            BulkUpdateApplyAction = applyAction ?? BulkUpdateApplyAction;
            // ToArray copies the caller's sequence, and null becomes an empty array, so the dialog
            // never receives null for either column list.
            ExcludeFromBulkUpdate = excludeFromBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            IncludeInBulkUpdate = includeInBulkUpdate?.ToArray() ?? Array.Empty<GridColumn>();
            // These two are overwritten even with null, so calling again without them removes any
            // earlier selections provider or completion action.
            GetAvailableSelections = getSelections;
            AfterBulkUpdateComplete = afterBulkUpdate;

            // For any other view type the settings are still stored, but no button is added.
            if (View is GridView)
            {
                // First, add a button to perform a bulk update for the selected column data
                var bulkUpdateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();

                ToolButton.AddButtonToImageCollection(bulkUpdateButton, Resources.Bulk_Update);

                bulkUpdateButton.Hint = ToolButton.kBulkUpdate;

                // A click runs ShowBulkUpdateDialog, which uses the settings stored above.
                System.IDisposable buttonObserver = EventHelper.ObserveEvent(bulkUpdateButton,
                                                                             new ButtonClickHandler(ShowBulkUpdateDialog),
                                                                             FuncObjectHolder.Instance);

                // This second custom button gets no image, hint or handler and stays disabled.
                Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Enabled = false;
            }

            return this;
        }

        void ShowBulkUpdateDialog()
        {
            if (View is GridView dataGridView)
            {
                // Every grid column starts with a null unit category.
                var columnsInfo = Columns.ToDictionary(kvp => kvp.Key, kvp => default(UnitCategory?));

                // User-defined entries override or add categories; for example, columns A and B
                // with a user entry for B leave A null and give B its category.
                foreach (var userColumn in UserDefinedColumnInfo)
                {
                    // The indexer assigns rather than adds, so keys already in the map cause no
                    // exception.
                    columnsInfo[userColumn.Key] = userColumn.Value;
                }

                // Perform the bulk update
                Core.Revit.UI.Forms.BulkUpdate.BulkUpdateEditValues(BulkUpdateText,
                                                                    dataGridView,
                                                                    BulkUpdateApplyAction,
                                                                    ExcludeFromBulkUpdate,
                                                                    IncludeInBulkUpdate,
                                                                    GetAvailableSelections?.Invoke(),
                                                                    columnsInfo);

                // Check if there is any additional actions
                AfterBulkUpdateComplete?.Invoke();
            }
        }

        #endregion

        #region Compare Methods

        Func<IEnumerable<ElementType2>, IEnumerable<Element>> GetCompareDataElements
        {
            get { return compareDataSource; }
            set { compareDataSource = value; }
        }


        public BulkUpdateToolbar<ElementType2> WithCompareDataSource(Func<IEnumerable<ElementType2>, IEnumerable<Element>> getElementsFunc)
        {
            // The function is called at click time with the rows currently in the view.
            GetCompareDataElements = getElementsFunc;

            if (View is GridView)
            {
                // As with bulk update, no button is added unless View is a GridView.
                var compareChangesButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();

                ToolButton.AddButtonToImageCollection(compareChangesButton,
                                                      Resources.Compare_Changes);

                compareChangesButton.Hint = ToolButton.kCompareChanges;

                System.IDisposable buttonObserver = EventHelper.ObserveEvent(compareChangesButton,
                                                                             new ButtonClickHandler(ShowCompareDataDialog),
                                                                             FuncObjectHolder.Instance);

                Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Enabled = false;
            }

            return this;
        }

        void ShowCompareDataDialog()
        {
            // Elements returned by the function are deduplicated by Id; without a configured
            // function, ElementEnumerableHolder.Elements is used instead.
            var elements = GetCompareDataElements?.Invoke(View.GetDataRows<ElementType2>()).DistinctBy(element => element.Id)
                           ?? ElementEnumerableHolder.Elements;


            // Comparing with true treats a null result and an empty one alike: both show the
            // warning and stop.
            if (elements?.Any() != true)
            {
                Dialogs.ShowWarning(ToolButton.kCompareChanges,
                                    StringHolder.Text);

                return;
            }

            // Reached only when at least one element exists.
            CompareDataDialog.Show(elements);
        }

        #endregion


        #region Data Table

        NavigatorCustomButton ToDataTableButton
        {
            get { return dataTableButton; }
            set { dataTableButton = value; }
        }

        /// <summary>
        /// Unlike the other configure methods, this one takes no settings; the button's behaviour
        /// depends only on InModelessWindow.
        /// </summary>
        internal BulkUpdateToolbar<ElementType2> AttachDataTableButton()
        {
            if (View is GridView)
            {
                ToDataTableButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                ToolButton.AddButtonToImageCollection(ToDataTableButton,
                                                      Resources.Xml_AS_Text_Label);

                // Add tooltip text
                var description = new TableSettings().Description;
                // The hint joins kDataTable and the table settings description directly, with no
                // separator added here.
                ToDataTableButton.Hint = string.Concat(ToolButton.kDataTable, description);

                // Subscribe to the button click event
                System.Action showAction = ExportGridToTable;
                // The handler is chosen once, at attach time, so changing InModelessWindow later
                // does not switch between exporting and the dialog window.
                if (InModelessWindow)
                {
                    showAction = ShowDataTableDialogWindow;
                }

                System.IDisposable buttonObserver = EventHelper.ObserveEvent(ToDataTableButton,
                                                                             new ButtonClickHandler(showAction),
                                                                             FuncObjectHolder.Instance);

                // The same disabled extra button follows this button too.
                Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Enabled = false;
            }

            return this;
        }
        #endregion
    }
}
