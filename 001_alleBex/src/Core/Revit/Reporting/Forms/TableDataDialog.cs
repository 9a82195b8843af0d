/*
 * Shows a DataTable from a TableInfo in an editable DevExpress grid, with toolbar commands to add,
 * remove and inspect typed columns, import rows from an Excel worksheet, and edit a free-text
 * metadata string. The constructor binds the table and hooks a dirty tracker that compares a JSON
 * snapshot of the table and the metadata against their starting values. Metadata and the last
 * import path live in the Tag of their toolbar buttons until the dialog closes with OK, when they,
 * with the table, are written back to the TableInfo unless it was opened read-only. Column types
 * travel through Excel headers as name suffixes resolved by the static helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Reporting.Forms
{
    /// <summary>
    /// Read-only mode still lets toolbar commands run after a confirmation, but disables OK, so no
    /// edit reaches the TableInfo.
    /// </summary>
    internal sealed class TableDataDialog : ValidatableForm
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl DataGridControl;
        private GridView DataGridView;
        /// <summary>
        /// Hosts the single top toolbar; its five button items are linked to the click handlers in
        /// InitializeComponent.
        /// </summary>
        private BarManager BarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar1;
        private BarButtonItem AddColumnBarButtonItem;
        private BarButtonItem RemoveColumnBarButtonItem;
        private BarButtonItem ImportFromExcelBarButtonItem;
        private BarButtonItem ColumnInfoBarButtonItem;
        private BarButtonItem MetadataBarButtonItem;

        public TableDataDialog(TableInfo data, bool isReadOnly)
        {
            // Controls must exist before the button Tags and the grid DataSource are assigned
            // below.
            this.InitializeComponent();
            this.IsReadOnly = isReadOnly;
            this.Text = this.Text + " - " + data.Name;
            // The button Tags hold the working copies of metadata and import path; the handlers
            // read and replace them, and FormClosed copies them back.
            this.MetadataBarButtonItem.Tag = data.Metadata;
            this.ImportFromExcelBarButtonItem.Tag = data.ImportFilePath;
            this.DataGridControl.DataSource = data.Table;
            if (isReadOnly)
            {
                this.Text = this.Text + " (" + Resources.ReadOnly + ")";
                this.ConfigurationFormAction.OKButton.Enabled = false;
            }
            // Write-back happens only when the dialog closed with OK and is editable; Cancel or
            // read-only leaves the TableInfo untouched.
            this.FormClosed += (sender, e) =>
            {
                if (this.DialogResult != DialogResult.OK)
                    return;
                if (!isReadOnly)
                {
                    data.Table = this.Table;
                    data.Metadata = this.MetadataBarButtonItem.Tag as string;
                    data.ImportFilePath = this.ImportFromExcelBarButtonItem.Tag as string;
                    // IsDirty takes whatever HasChanges reports after the new table and strings
                    // have been assigned.
                    data.IsDirty = data.HasChanges;
                }
            };
            // Snapshot of the bound table's JSON, taken once so the tracker can compare later
            // states against the table as it was opened.
            string currentTableData = StringExtensions.Transform(TableInfo.ToJson(this.Table), "", "");
            this.DirtyTracker = new FormDirtyTracker(this, true);
            // The form counts as dirty when the table's JSON differs from the snapshot or, failing
            // that, when the metadata Tag differs from the TableInfo's metadata.
            this.DirtyTracker.CustomEvaluations.Add(() =>
            {
                if (!(StringExtensions.Transform(TableInfo.ToJson(this.Table), "", "") != currentTableData))
                    return this.MetadataBarButtonItem.Tag as string != data.Metadata;
                return true;
            });
        }

        /// <summary>
        /// Builds the mapping between column CLR types and the header suffix used in Excel plus the
        /// localized name shown to the user; string is the fallback type.
        /// </summary>
        static TableDataDialog()
        {
            DefaultDataType = typeof (string);
            Dictionary<Type, (string Suffix, string DisplayName)> dictionary = new Dictionary<Type, (string Suffix, string DisplayName)>();
            dictionary.Add(DefaultDataType, (" (Text)", Resources.Text));
            dictionary.Add(typeof (int), (" (Integer)", Resources.WholeNumber));
            dictionary.Add(typeof (double), (" (Number)", Resources.Number));
            dictionary.Add(typeof (bool), (" (Yes/No)", Resources.YesNo));
            TableDataDialog.TypeNamesLookup = dictionary;
        }

        private static Type DefaultDataType { get; }

        /// <summary>
        /// Item1 is the header suffix such as " (Integer)", Item2 the display name used by the
        /// column info command.
        /// </summary>
        internal static Dictionary<Type, ValueTuple<string, string>> TypeNamesLookup { get; }

        private bool IsReadOnly { get; }

        /// <summary>
        /// Every command works on this cast, so the grid's DataSource has to stay a DataTable.
        /// </summary>
        private DataTable Table => (DataTable) this.DataGridControl.DataSource;

        /// <summary>
        /// Applies read-only rules to the grid, attaches the shared column and bulk-update tooling,
        /// and sets toolbar icons on load.
        /// </summary>
        private void OnDialogLoad(object sender, EventArgs e)
        {
            this.DataGridView.OptionsBehavior.Editable = true;
            GridOptionsBehavior optionsBehavior = this.DataGridView.OptionsBehavior;
            optionsBehavior.AllowDeleteRows = this.IsReadOnly ? DefaultBoolean.False : DefaultBoolean.True;
            this.DataGridView.OptionsBehavior.AllowAddRows = !this.IsReadOnly ? DefaultBoolean.True : DefaultBoolean.False;
            this.DataGridView.OptionsBehavior.ReadOnly = this.IsReadOnly;
            BulkUpdateToolbar<object> toolbar = GridColumnHelpers.ToColumnBinder<object>(this.DataGridView, null, true, null, false, false)
                .ConfigureGridView()
                .ConfigureBulkUpdate(null, null, null, null, null, null)
                .WithCustomDuplicate(new Action<int>(this.DuplicateRow));
            // The duplicate-row buttons are offered only when the table can be edited;
            // DuplicateRow is registered as their action either way.
            if (!this.IsReadOnly)
                toolbar.ShowDuplicateButtons();
            // Captions show the raw column names so they match the names used in Excel headers and
            // column dialogs.
            foreach (GridColumn column in this.DataGridView.Columns)
                column.Caption = column.FieldName;
            this.AddColumnBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142464;
            this.RemoveColumnBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142491;
            this.ColumnInfoBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142524;
            this.ImportFromExcelBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143451;
            this.MetadataBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143560;
            ControlExtensions.ConfigureBarManager(this.BarManager);
        }

        /// <summary>
        /// The grid's column list is kept in step by hand: each DataTable column gets a matching
        /// visible grid column under the same name.
        /// </summary>
        private void AddColumn(string name, Type dataType)
        {
            this.Table.Columns.Add(name, dataType);
            this.DataGridView.Columns.AddVisible(name, name);
        }

        private void OnAddColumnItemClick(object sender, ItemClickEventArgs e)
        {
            // In read-only mode the user is warned and may continue; declining aborts the command.
            if (this.IsReadOnly && !Dialogs.ConfirmLocalized(Resources.ReadOnlyModeWarning + Environment.NewLine + Resources.ContinueQuestion, string.Empty))
                return;
            string newName;
            Type dataType;
            // The dialog supplies the new name and a type, with string preselected; a false return
            // means the user cancelled.
            if (!TableDataAddColumnDialog.ShowAddColumnDialog(this, this.Text + " - " + this.AddColumnBarButtonItem.Caption, "", DefaultDataType, out newName, out dataType))
                return;
            if (this.Table.Columns.Cast<DataColumn>().Any(column => StringExtensions.StartsWithOrdinal(column.ColumnName, newName)))
            {
                Dialogs.ShowError(Resources.ColumnAlreadyExists, this.AddColumnBarButtonItem.Caption);
                return;
            }
            this.AddColumn(newName, dataType);
            this.DataGridView.RefreshData();
        }

        private void OnRemoveColumnItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.IsReadOnly && !Dialogs.ConfirmLocalized(Resources.ReadOnlyModeWarning + Environment.NewLine + Resources.ContinueQuestion, string.Empty))
                return;
            // Keyed by field name for lookup of the chosen entry; DistinctBy keeps ToDictionary
            // from failing if two grid columns share a field name.
            Dictionary<string, GridColumn> dictionary = ((IEnumerable<GridColumn>) this.DataGridView.Columns)
                .DistinctBy(column => column.FieldName)
                .ToDictionary(column => column.FieldName, column => column);
            ComboBoxEdit comboBoxEdit = new ComboBoxEdit();
            // The combo box only allows picking an existing name, so the returned text normally
            // matches a dictionary key.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.Items.AddRange(dictionary.Select(pair => pair.Key).OrderBy(name => name).ToArray<object>());
            XtraInputBoxArgs inputBoxArgs = new XtraInputBoxArgs(this, Resources.SelectColumnToRemove, this.RemoveColumnBarButtonItem.Caption, null);
            inputBoxArgs.Editor = comboBoxEdit;
            inputBoxArgs.Showing += (showingSender, showingArgs) => ControlExtensions.InitializeForm((XtraForm) showingArgs.Form, (ExternalCommandBase) null, false);
            string text = XtraInputBox.Show(inputBoxArgs) as string;
            GridColumn gridColumn;
            // A null result means the input box was cancelled.
            if (text == null || !dictionary.TryGetValue(text, out gridColumn))
                return;
            // The grid column is removed before the DataTable column, keeping both collections
            // aligned.
            this.DataGridView.Columns.Remove(gridColumn);
            this.Table.Columns.Remove(text);
        }

        private void OnImportFromExcelItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.IsReadOnly && !Dialogs.ConfirmLocalized(Resources.ReadOnlyModeWarning + Environment.NewLine + Resources.ContinueQuestion, string.Empty))
                return;
            // An empty table (no rows and no columns) skips the question and replaces by default.
            bool? appendImportData = new bool?(false);
            if (this.Table.Rows.Count + this.Table.Columns.Count > 0)
            {
                Dictionary<bool?, string> importModes = new Dictionary<bool?, string>();
                importModes.Add(new bool?(false), Resources.Replace);
                importModes.Add(new bool?(true), Resources.Append);
                // The choice dialog returns null when dismissed, which ends the import at the next
                // check; Append is the preselected option.
                appendImportData = ControlExtensions.ShowChoiceDialog<bool?>(importModes, this, new TableSettings().IconResource, null, Resources.ImportModeQuestion, this.ImportFromExcelBarButtonItem.Caption, new bool?(true), null);
            }
            LateBoundSession session;
            LateBoundItem workbook;
            LateBoundObject worksheet;
            if (!appendImportData.HasValue || !FileDialogHelper.OpenWorkbook(this, this.Text, out session, out workbook, out worksheet, this.ImportFromExcelBarButtonItem.Tag as string))
                return;
            // Marks the current rows as the baseline so RejectChanges after a cancelled import
            // drops only rows added by this run.
            this.Table.AcceptChanges();
            int excelRow = 0;
            try
            {
                // Each Excel header is split into a clean name and type by its suffix, e.g.
                // "Height (Number)" becomes Height of type double; headers whose trimmed names
                // repeat keep only their first occurrence.
                Dictionary<string, (int Index, Type DataType)> headers = ((IEnumerable<KeyValuePair<string, int>>) worksheet.GetColumnNames(0, true, true))
                    .Select(header =>
                    {
                        (string name, Type dataType) = ResolveColumnType(header.Key);
                        return (Index: header.Value, Name: name, DataType: dataType);
                    })
                    .DistinctBy(header => header.Name.Trim())
                    .ToDictionary(header => header.Name, header => (header.Index, header.DataType));
                // The largest result of IndexOf over the header column indexes becomes the last
                // row to read; with no headers Max throws and the catch reports the error.
                int maxRows = headers.Max(header => worksheet.IndexOf((object) header.Value.Index));
                HashSet<int> ignoreImportColumnIndexes = new HashSet<int>();
                if (appendImportData == false)
                {
                    // Replace mode drops all rows and columns and rebuilds the schema from the
                    // headers; DataTable.Clear does not mark rows as deleted, so a later cancel
                    // cannot bring them back.
                    this.Table.Clear();
                    this.Table.Columns.Clear();
                    this.DataGridView.Columns.Clear();
                    foreach (KeyValuePair<string, (int Index, Type DataType)> header in headers)
                        this.AddColumn(header.Key, header.Value.DataType);
                }
                else
                {
                    // Append mode keeps the existing schema and collects every difference between
                    // it and the sheet for a single confirmation.
                    List<string> issues = new List<string>();
                    DataColumn[] existingColumns = this.Table.Columns.Cast<DataColumn>().ToArray();
                    DataColumn[] missingColumns = existingColumns.Where(column => !headers.ContainsKey(column.ColumnName)).ToArray();
                    if (missingColumns != null && missingColumns.Length > 0)
                        issues.Add(Resources.ExistingColumnsNotInExcel + "\n" + string.Join("\n", missingColumns.Select(column => column.ColumnName)));
                    KeyValuePair<string, (int Index, Type DataType)>[] mismatchedColumns = headers.Where(header =>
                    {
                        DataColumn column = existingColumns.FirstOrDefault(existing => string.Equals(existing.ColumnName, header.Key));
                        if (column != null)
                            return column.DataType != header.Value.DataType;
                        return false;
                    }).ToArray();
                    if (mismatchedColumns != null && mismatchedColumns.Length > 0)
                        issues.Add(Resources.ColumnsWithDifferentDataType + "\n" + string.Join("\n", mismatchedColumns.Select(header => header.Key)));
                    // Headers with no existing column of that name are recorded by index so the
                    // row loop skips them instead of failing on an unknown column.
                    KeyValuePair<string, (int Index, Type DataType)>[] excludedColumns = headers.Where(header => !existingColumns.Any(existing => string.Equals(existing.ColumnName, header.Key))).ToArray();
                    if (excludedColumns != null && excludedColumns.Length > 0)
                    {
                        ignoreImportColumnIndexes.UnionWith(excludedColumns.Select(header => header.Value.Index));
                        issues.Add(Resources.ExcludedColumns + "\n" + string.Join("\n", excludedColumns.Select(header => header.Key)));
                    }
                    // Declining the summary ends the import before any row is read; the finally
                    // block still closes the workbook.
                    if (issues.Any() && !Dialogs.ConfirmLocalized(string.Join("\n", issues), this.ImportFromExcelBarButtonItem.Caption))
                        return;
                }
                int importedRows = 0;
                Action<ProgressTrackerDialog> runImport = progress =>
                {
                    // Row 1 is the first data row read by GetValue; excelRow is captured outside
                    // so the catch can report where an error occurred.
                    excelRow = 1;
                    while (excelRow <= maxRows)
                    {
                        bool hasValue = false;
                        DataRow row = this.Table.NewRow();
                        foreach (KeyValuePair<string, (int Index, Type DataType)> header in headers)
                        {
                            string name = header.Key;
                            int index = header.Value.Index;
                            if (ignoreImportColumnIndexes.Contains(index))
                                continue;
                            // Append converts to the existing column's type, replace to the type
                            // taken from the header suffix.
                            Type typeToConvertTo = appendImportData.GetValueOrDefault() ? this.Table.Columns[name].DataType : header.Value.DataType;
                            object value = null;
                            object worksheetValue = null;
                            // Reading and converting run through RetryHelper; a failed attempt, an
                            // empty cell or a null conversion all leave the cell as DBNull.
                            if (RetryHelper.TryExecute(() =>
                                {
                                    worksheetValue = worksheet.GetValue(excelRow, (object) index);
                                    value = Convert.ChangeType(worksheetValue, typeToConvertTo);
                                }, (Action<Exception>) null, (Action) null, 3, 100) && worksheetValue != null && value != null)
                            {
                                // In append mode a value is dropped when its converted text
                                // differs from the raw text ignoring case, e.g. 3.7 into an
                                // integer column converts to 4, "4" differs from "3.7", so the
                                // cell becomes DBNull.
                                if (appendImportData.HasValue && appendImportData.GetValueOrDefault())
                                {
                                    if (!string.Equals(Convert.ToString(value), Convert.ToString(worksheetValue), StringComparison.OrdinalIgnoreCase))
                                        value = null;
                                }
                            }
                            if (value == null)
                                value = DBNull.Value;
                            // A row is added only if at least one cell holds a non-empty value, so
                            // blank worksheet rows are skipped.
                            hasValue |= value != DBNull.Value && !string.IsNullOrEmpty(Convert.ToString(value));
                            row[name] = value;
                        }
                        if (hasValue)
                        {
                            this.Table.Rows.Add(row);
                            importedRows++;
                        }
                        // Progress is reported in worksheet rows, matching the maxRows total given
                        // to the tracker.
                        progress.ReportProgress(excelRow);
                        excelRow++;
                    }
                };
                if ((DialogResult) new ProgressTrackerDialog()
                    .SetTitle(string.Format(Resources.ImportingFrom, this.Text))
                    .SetInfo(string.Format(Resources.RowsToImport, maxRows))
                    .SetProgressValue(maxRows)
                    .Run(runImport) != DialogResult.Cancel)
                {
                    Dialogs.ShowNotice(string.Format(Resources.ImportedRows, importedRows), this.Text);
                    // The workbook's full path becomes the Tag, so the next import opens there and
                    // OK saves it as ImportFilePath.
                    this.ImportFromExcelBarButtonItem.Tag = workbook.FullName;
                }
                else
                {
                    // Cancelling rolls back the rows added since AcceptChanges; in replace mode
                    // the notice adds that the earlier data is gone, since schema and cleared rows
                    // are not restored.
                    this.Table.RejectChanges();
                    Dialogs.ShowNotice(Resources.ImportCancelled + (!appendImportData.Value ? "\n" + Resources.ExistingDataRemoved : ""), this.Text);
                }
            }
            catch (Exception ex)
            {
                // The row number is appended only once the row loop has started.
                Dialogs.ShowError(ex.Message + (excelRow > 0 ? "\n" + Resources.AtRow + excelRow.ToString() : ""), string.Empty);
            }
            finally
            {
                // Runs on success, cancel, error and the early return, so the grid shows the
                // table's current state and the workbook is closed.
                this.DataGridView.RefreshData();
                FileDialogHelper.CloseWorkbook(session, workbook, false);
            }
        }

        /// <summary>
        /// Lists each column with its friendly type name, and its expression when it has one, in
        /// one notice.
        /// </summary>
        private void OnColumnInfoItemClick(object sender, ItemClickEventArgs e)
        {
            DataColumn[] columns = this.Table.Columns.Cast<DataColumn>().ToArray();
            if (columns == null || columns.Length <= 0)
            {
                Dialogs.ShowError(Resources.NoColumnsInTable, string.Empty);
                return;
            }
            Dialogs.ShowNotice(string.Join("\n", columns.Select(column =>
            {
                ValueTuple<string, string> typeInfo;
                // Types outside the lookup fall back to the CLR type name, e.g. DateTime.
                string typeName = TableDataDialog.TypeNamesLookup.TryGetValue(column.DataType, out typeInfo) ? typeInfo.Item2 : column.DataType.Name;
                return column.ColumnName + ": " + typeName + (!string.IsNullOrEmpty(column.Expression) ? "\n" + string.Format(Resources.ExpressionFormat, column.Expression) : "");
            })), this.ColumnInfoBarButtonItem.Caption);
        }

        private void OnMetadataItemClick(object sender, ItemClickEventArgs e)
        {
            // The memo editor starts with the current metadata Tag; a cancelled input returns null
            // and leaves the Tag unchanged.
            XtraInputBoxArgs inputBoxArgs = new XtraInputBoxArgs(this, Resources.EnterMetadata, this.MetadataBarButtonItem.Caption, this.MetadataBarButtonItem.Tag);
            inputBoxArgs.Editor = new MemoEdit();
            inputBoxArgs.Showing += (showingSender, showingArgs) => ControlExtensions.InitializeForm((XtraForm) showingArgs.Form, (ExternalCommandBase) null, false);
            string text = XtraInputBox.Show(inputBoxArgs) as string;
            if (text == null)
                return;
            this.MetadataBarButtonItem.Tag = text;
        }

        /// <summary>
        /// Appends a copy of the row's values as a new row at the end of the table; cloning the
        /// ItemArray keeps the new row from sharing the source array.
        /// </summary>
        private void DuplicateRow(int rowHandle)
        {
            this.Table.Rows.Add((object[]) this.DataGridView.GetDataRow(rowHandle).ItemArray.Clone());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, toolbar and OK/Apply/Cancel strip, assigns bar item ids 0 to 4, and
        /// hooks the click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (TableDataDialog));
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.DataGridControl = new GridControl();
            this.DataGridView = new GridView();
            this.BarManager = new BarManager(this.components);
            this.bar1 = new Bar();
            this.AddColumnBarButtonItem = new BarButtonItem();
            this.RemoveColumnBarButtonItem = new BarButtonItem();
            this.ImportFromExcelBarButtonItem = new BarButtonItem();
            this.ColumnInfoBarButtonItem = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.MetadataBarButtonItem = new BarButtonItem();
            ((ISupportInitialize) this.DataGridControl).BeginInit();
            ((ISupportInitialize) this.DataGridView).BeginInit();
            ((ISupportInitialize) this.BarManager).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = true;
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.LogoVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = true;
            this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            resources.ApplyResources(this.DataGridControl, "DataGridControl");
            this.DataGridControl.MainView = this.DataGridView;
            this.DataGridControl.Name = "DataGridControl";
            this.DataGridControl.ViewCollection.AddRange(new BaseView[1]
            {
                this.DataGridView
            });
            this.DataGridView.GridControl = this.DataGridControl;
            this.DataGridView.Name = "DataGridView";
            this.BarManager.Bars.AddRange(new Bar[1]
            {
                this.bar1
            });
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new BarItem[5]
            {
                this.AddColumnBarButtonItem,
                this.RemoveColumnBarButtonItem,
                this.ImportFromExcelBarButtonItem,
                this.ColumnInfoBarButtonItem,
                this.MetadataBarButtonItem
            });
            this.BarManager.MainMenu = this.bar1;
            this.BarManager.MaxItemId = 5;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[5]
            {
                new LinkPersistInfo(this.AddColumnBarButtonItem),
                new LinkPersistInfo(this.RemoveColumnBarButtonItem),
                new LinkPersistInfo(this.ImportFromExcelBarButtonItem, true),
                new LinkPersistInfo(this.ColumnInfoBarButtonItem, true),
                new LinkPersistInfo(this.MetadataBarButtonItem, true)
            });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.MultiLine = true;
            resources.ApplyResources(this.bar1, "bar1");
            resources.ApplyResources(this.AddColumnBarButtonItem, "AddColumnBarButtonItem");
            this.AddColumnBarButtonItem.Id = 0;
            this.AddColumnBarButtonItem.Name = "AddColumnBarButtonItem";
            this.AddColumnBarButtonItem.ItemClick += new ItemClickEventHandler(this.OnAddColumnItemClick);
            resources.ApplyResources(this.RemoveColumnBarButtonItem, "RemoveColumnBarButtonItem");
            this.RemoveColumnBarButtonItem.Id = 1;
            this.RemoveColumnBarButtonItem.Name = "RemoveColumnBarButtonItem";
            this.RemoveColumnBarButtonItem.ItemClick += new ItemClickEventHandler(this.OnRemoveColumnItemClick);
            resources.ApplyResources(this.ImportFromExcelBarButtonItem, "ImportFromExcelBarButtonItem");
            this.ImportFromExcelBarButtonItem.Id = 2;
            this.ImportFromExcelBarButtonItem.Name = "ImportFromExcelBarButtonItem";
            this.ImportFromExcelBarButtonItem.ItemClick += new ItemClickEventHandler(this.OnImportFromExcelItemClick);
            resources.ApplyResources(this.ColumnInfoBarButtonItem, "ColumnInfoBarButtonItem");
            this.ColumnInfoBarButtonItem.Id = 3;
            this.ColumnInfoBarButtonItem.Name = "ColumnInfoBarButtonItem";
            this.ColumnInfoBarButtonItem.ItemClick += new ItemClickEventHandler(this.OnColumnInfoItemClick);
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            resources.ApplyResources(this.MetadataBarButtonItem, "MetadataBarButtonItem");
            this.MetadataBarButtonItem.Id = 4;
            this.MetadataBarButtonItem.Name = "MetadataBarButtonItem";
            this.MetadataBarButtonItem.ItemClick += new ItemClickEventHandler(this.OnMetadataItemClick);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.DataGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TableDataDialog";
            this.Load += new EventHandler(this.OnDialogLoad);
            ((ISupportInitialize) this.DataGridControl).EndInit();
            ((ISupportInitialize) this.DataGridView).EndInit();
            ((ISupportInitialize) this.BarManager).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Finds the first lookup suffix the name ends with, ignoring case, and returns the trimmed
        /// base name with its type; "Count (INTEGER)" gives ("Count", int), while "Count" stays as
        /// is with type string.
        /// </summary>
        internal static (string Name, Type DataType) ResolveColumnType(string columnName)
        {
            // The candidate comes from the lookup itself, so the suffix handed to
            // ResolveTypeBySuffix always matches one of its entries exactly.
            string suffix = TableDataDialog.TypeNamesLookup.Values
                .Select(typeInfo => typeInfo.Item1)
                .FirstOrDefault(candidate => StringExtensions.EndsWithIgnoreCase(columnName, candidate));
            return suffix == null ? (columnName, DefaultDataType) : (TableDataDialog.BuildColumnName(columnName, suffix), TableDataDialog.ResolveTypeBySuffix(suffix));
        }

        /// <summary>
        /// Cuts suffix.Length characters off the end and trims, e.g. "Height (Number)" (15 chars)
        /// minus " (Number)" (9 chars) gives "Height".
        /// </summary>
        internal static string BuildColumnName(string columnName, string suffix)
        {
            return columnName.Substring(0, columnName.Length - suffix.Length).Trim();
        }

        /// <summary>
        /// Case-sensitive match against the lookup's suffixes; an unknown suffix yields a null key
        /// and so the default string type.
        /// </summary>
        internal static Type ResolveTypeBySuffix(string columnSuffix)
        {
            Type dataType = TableDataDialog.TypeNamesLookup.FirstOrDefault(pair => string.Equals(pair.Value.Item1, columnSuffix)).Key;
            return dataType ?? DefaultDataType;
        }
    }
}
