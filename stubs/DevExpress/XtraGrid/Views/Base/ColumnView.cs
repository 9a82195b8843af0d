// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        /// <summary>What opens a cell's editor.</summary>
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    /// <summary>A view made of columns over the rows of the grid's data source. A row handle is the row's place in the view:
    /// its index in the source, or its place in the sorted order when the view is sorted (by SortInfo, by the columns' SortOrder, grouping columns first).</summary>
    public abstract class ColumnView : BaseView
    {
        private readonly SortedSet<int> selectedRows = new SortedSet<int>();
        private IList snapshot;
        private int[] order;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private string activeFilterString = string.Empty;
        private bool editorShown;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection();
            SortInfo.Changed += (sender, e) => InvalidateOrder();
            OptionsBehavior = CreateOptionsBehavior();
            OptionsSelection = CreateOptionsSelection();
            OptionsFind = CreateOptionsFind();
        }

        public ColumnViewOptionsBehavior OptionsBehavior { get; }

        public ColumnViewOptionsSelection OptionsSelection { get; }

        public ColumnViewOptionsFind OptionsFind { get; }

        /// <summary>The text typed in the find panel.</summary>
        public string FindFilterText { get; set; } = string.Empty;

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() => new ColumnViewOptionsBehavior();

        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() => new ColumnViewOptionsSelection();

        protected virtual ColumnViewOptionsFind CreateOptionsFind() => new ColumnViewOptionsFind();

        /// <summary>The columns the view is sorted by, in order.</summary>
        public GridColumnSortInfoCollection SortInfo { get; }

        public bool FindPanelVisible { get; private set; }

        public GridColumnCollection Columns { get; }

        /// <summary>The visible columns, in their visible order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList());

        public object DataSource => GridControl?.DataSource;

        public int RowCount => Rows?.Count ?? 0;

        public bool ActiveFilterEnabled { get; set; } = true;

        /// <summary>
        /// The text is only stored and reported through ColumnFilterChanged. RowCount, built from
        /// Rows, never drops rows for it (nor for ActiveFilterEnabled or FindFilterText). In
        /// DevExpress, rows that don't match the filter are hidden and RowCount counts only the
        /// rest.
        /// </summary>
        public string ActiveFilterString
        {
            get => activeFilterString;
            set
            {
                string text = value ?? string.Empty;
                if (activeFilterString != text)
                {
                    activeFilterString = text;
                    ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                int handle = IsValidRowHandle(value) ? value : GridControl.InvalidRowHandle;
                if (handle == focusedRowHandle)
                {
                    return;
                }
                int previous = focusedRowHandle;
                focusedRowHandle = handle;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
            }
        }

        /// <summary>
        /// Setting it raises no event in this stub, unlike DevExpress, which raises
        /// FocusedColumnChanged when the focused column changes.
        /// </summary>
        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set => focusedColumn = value;
        }

        /// <summary>The value of the editor open in the focused cell.</summary>
        public object EditingValue { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>Raised for every cell read, with the value found; a handler may give another.</summary>
        public event CustomColumnDataEventHandler CustomColumnData;

        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        public event DevExpress.Data.RowDeletedEventHandler RowDeleted;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event RowObjectEventHandler RowUpdated;

        public event ValidateRowEventHandler ValidateRow;

        public event CancelEventHandler ShowingEditor;

        /// <summary>Raised before the open editor's value is written; a handler may change or reject it.</summary>
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event EventHandler HiddenEditor;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event EventHandler ColumnFilterChanged;

        /// <summary>Raised when the grid is given another data source (after the rows are read).</summary>
        public event EventHandler DataSourceChanged;

        protected internal override void OnDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The rows of the data source (a live list where the source is one).</summary>
        protected IList Rows
        {
            get
            {
                object source = DataSource;
                if (source == null)
                {
                    return null;
                }
                object list = ListBindingHelper.GetList(source, GridControl.DataMember);
                if (list is IList live)
                {
                    return live;
                }
                if (snapshot == null && list is IEnumerable items)
                {
                    snapshot = items.Cast<object>().ToList();
                }
                return snapshot;
            }
        }

        public virtual GridColumn CreateColumn() => new GridColumn();

        protected override IEnumerable<object[]> GetExportRows()
        {
            GridColumnReadOnlyCollection columns = VisibleColumns;
            yield return columns.Select(c => (object)c.GetCaption()).ToArray();
            for (int row = 0; row < RowCount; row++)
            {
                yield return columns.Select(c => GetRowCellValue(row, c)).ToArray();
            }
        }

        public override void RefreshData()
        {
            if (IsInitializing || IsUpdating)
            {
                return;
            }
            int focusedSource = GetDataSourceRowIndex(focusedRowHandle);
            snapshot = null;
            order = null;
            int count = RowCount;
            selectedRows.RemoveWhere(i => i >= count);
            if (focusedSource >= 0 && focusedSource < count)
            {
                focusedRowHandle = GetRowHandle(focusedSource);
            }
            if (count == 0)
            {
                FocusedRowHandle = GridControl.InvalidRowHandle;
            }
            else if (focusedRowHandle < 0)
            {
                FocusedRowHandle = 0;
            }
            else if (focusedRowHandle >= count)
            {
                FocusedRowHandle = count - 1;
            }
        }

        /// <summary>Has the row painted again (the whole grid control is repainted).</summary>
        public void RefreshRow(int rowHandle) => Invalidate();

        /// <summary>
        /// Repaints the whole grid control rather than only that row, as DevExpress does.
        /// </summary>
        public void InvalidateRow(int rowHandle) => Invalidate();

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        public int GetRowHandle(int dataSourceIndex)
        {
            if (!IsValidRowHandle(dataSourceIndex))
            {
                return GridControl.InvalidRowHandle;
            }
            int[] sorted = Order;
            return sorted == null ? dataSourceIndex : Array.IndexOf(sorted, dataSourceIndex);
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                return -1;
            }
            int[] sorted = Order;
            return sorted == null ? rowHandle : sorted[rowHandle];
        }

        public int ViewRowHandleToDataSourceIndex(int rowHandle) => GetDataSourceRowIndex(rowHandle);

        public int GetVisibleRowHandle(int visibleIndex) => GetRowHandle(visibleIndex);

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Rows[GetDataSourceRowIndex(rowHandle)] : null;

        public DataRow GetDataRow(int rowHandle) => RowToDataRow(GetRow(rowHandle));

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidRowHandle(rowHandle))
            {
                return null;
            }
            object row = GetRow(rowHandle);
            object value = ReadField(row, column.FieldName);
            if (IsUnbound(column))
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), row, value, true);
                CustomUnboundColumnData?.Invoke(this, e);
                value = e.Value;
            }
            if (CustomColumnData != null)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), row, value, true);
                CustomColumnData(this, e);
                value = e.Value;
            }
            return value;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellValue(rowHandle, column) : ReadField(GetRow(rowHandle), fieldName);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetRowCellValue(GetRowHandle(listSourceRowIndex), column);

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetRowCellValue(GetRowHandle(listSourceRowIndex), fieldName);

        /// <summary>The text a cell shows: the value as text, through CustomColumnDisplayText.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            if (CustomColumnDisplayText != null && column != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, GetDataSourceRowIndex(rowHandle), value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        /// <summary>Writes a cell (through CustomUnboundColumnData for an unbound column) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle))
            {
                return;
            }
            object row = GetRow(rowHandle);
            if (IsUnbound(column))
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), row, value, false));
            }
            else
            {
                WriteField(row, column.FieldName, value);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
            {
                SetRowCellValue(rowHandle, column, value);
            }
            else if (IsValidRowHandle(rowHandle))
            {
                WriteField(GetRow(rowHandle), fieldName, value);
            }
        }

        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect)
            {
                return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            }
            return selectedRows.Select(GetRowHandle).Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }

        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                return;
            }
            if (!IsMultiSelect)
            {
                FocusedRowHandle = rowHandle;
                return;
            }
            if (selectedRows.Add(GetDataSourceRowIndex(rowHandle)))
            {
                OnSelectionChanged(rowHandle, true);
            }
        }

        public void UnselectRow(int rowHandle)
        {
            if (selectedRows.Remove(GetDataSourceRowIndex(rowHandle)))
            {
                OnSelectionChanged(rowHandle, false);
            }
        }

        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            for (int handle = Math.Min(startRowHandle, endRowHandle); handle <= Math.Max(startRowHandle, endRowHandle); handle++)
            {
                SelectRow(handle);
            }
        }

        public void ClearSelection()
        {
            foreach (int handle in GetSelectedRows())
            {
                UnselectRow(handle);
            }
        }

        /// <summary>Whether an editor is open in the focused cell.</summary>
        public bool IsEditing => editorShown;

        /// <summary>Opens an editor in the focused cell unless ShowingEditor cancels it.</summary>
        public void ShowEditor()
        {
            if (editorShown || !IsValidRowHandle(FocusedRowHandle) || FocusedColumn == null)
            {
                return;
            }
            CancelEventArgs e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (e.Cancel)
            {
                return;
            }
            // No in-place editor control is created, unlike DevExpress. Opening only sets the
            // flag, ActiveEditorProperties and EditingValue, so a caller edits by setting
            // EditingValue and then calling PostEditor or CloseEditor.
            editorShown = true;
            ActiveEditorProperties = GetRowCellEditor(FocusedRowHandle, FocusedColumn);
            EditingValue = GetRowCellValue(FocusedRowHandle, FocusedColumn);
        }

        /// <summary>Writes the open editor's value to its cell.</summary>
        public bool PostEditor()
        {
            if (!editorShown)
            {
                return true;
            }
            object value = EditingValue;
            if (!ValidateEditorValue(ref value))
            {
                return false;
            }
            if (!Equals(value, GetRowCellValue(FocusedRowHandle, FocusedColumn)))
            {
                SetRowCellValue(FocusedRowHandle, FocusedColumn, value);
            }
            return true;
        }

        public void HideEditor()
        {
            if (editorShown)
            {
                editorShown = false;
                HiddenEditor?.Invoke(this, EventArgs.Empty);
            }
        }

        public void CloseEditor()
        {
            if (PostEditor())
            {
                HideEditor();
            }
        }

        /// <summary>Ends the editing of the focused row: validates it and raises RowUpdated.</summary>
        public bool UpdateCurrentRow()
        {
            CloseEditor();
            if (!IsValidRowHandle(FocusedRowHandle))
            {
                return true;
            }
            object row = GetRow(FocusedRowHandle);
            ValidateRowEventArgs e = new ValidateRowEventArgs(FocusedRowHandle, row);
            ValidateRow?.Invoke(this, e);
            // An invalid row only makes this return false, and ErrorText is not shown. DevExpress
            // by default shows that text in a message box and keeps focus on the row.
            if (!e.Valid)
            {
                return false;
            }
            (row as IEditableObject)?.EndEdit();
            RowUpdated?.Invoke(this, new RowObjectEventArgs(FocusedRowHandle, row));
            return true;
        }

        public void ClearColumnsFilter() => ActiveFilterString = string.Empty;

        /// <summary>Makes one column for each field of the data source that has none.</summary>
        public void PopulateColumns()
        {
            IList rows = Rows;
            if (rows == null)
            {
                return;
            }
            // Existing columns are kept and only missing fields get a column. DevExpress's
            // PopulateColumns clears the Columns collection first and makes a column for every
            // field.
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(rows))
            {
                if (Columns.ColumnByFieldName(property.Name) == null)
                {
                    GridColumn column = Columns.AddVisible(property.Name);
                    column.Caption = property.DisplayName;
                }
            }
        }

        /// <summary>Writes the columns' layout (visibility, order, width) as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The XML holds only name, field name, visible index and width, in this stub's own
            // shape. Layout files written by DevExpress's SaveLayoutToStream won't restore here,
            // and files written here won't restore in DevExpress.
            XElement root = new XElement("Layout",
                Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name ?? string.Empty),
                    new XAttribute("FieldName", c.FieldName ?? string.Empty),
                    new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width))));
            root.Save(stream);
        }

        /// <summary>Reads back a layout written by SaveLayoutToStream.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement root = XElement.Load(stream);
            foreach (XElement element in root.Elements("Column"))
            {
                GridColumn column = Columns.ColumnByName((string)element.Attribute("Name")) ?? Columns.ColumnByFieldName((string)element.Attribute("FieldName"));
                if (column != null)
                {
                    column.VisibleIndex = (int)element.Attribute("VisibleIndex");
                    column.Width = (int)element.Attribute("Width");
                }
            }
        }

        private readonly Dictionary<(int SourceIndex, GridColumn Column), string> columnErrors = new Dictionary<(int SourceIndex, GridColumn Column), string>();

        /// <summary>Sets (or, with an empty text, clears) the error shown on a cell of the focused row.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            int index = GetDataSourceRowIndex(FocusedRowHandle);
            if (column == null || index < 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(errorText))
            {
                columnErrors.Remove((index, column));
            }
            else
            {
                columnErrors[(index, column)] = errorText;
            }
            Invalidate();
        }

        /// <summary>The error set on a cell, or null.</summary>
        internal string GetCellError(int rowHandle, GridColumn column) =>
            columnErrors.TryGetValue((GetDataSourceRowIndex(rowHandle), column), out string text) ? text : null;

        /// <summary>The settings of the editor open in the focused cell.</summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItem ActiveEditorProperties { get; private set; }

        protected virtual DevExpress.XtraEditors.Repository.RepositoryItem GetRowCellEditor(int rowHandle, GridColumn column) => column.ColumnEdit;

        protected virtual bool IsMultiSelect => OptionsSelection.MultiSelect;

        protected virtual void OnSelectionChanged(int rowHandle, bool selected)
        {
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(selected ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle));
        }

        /// <summary>Removes a row from the data source and raises RowDeleted.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                return;
            }
            object row = GetRow(rowHandle);
            int index = GetDataSourceRowIndex(rowHandle);
            selectedRows.Remove(index);
            Rows.RemoveAt(index);
            selectedRows.RemoveWhere(i => i > index);
            RefreshData();
            RowDeleted?.Invoke(this, new DevExpress.Data.RowDeletedEventArgs(rowHandle, row));
        }

        /// <summary>The handle of the row after the one at that visible index (an invalid handle after the last).</summary>
        public int GetNextVisibleRow(int rowVisibleIndex) => GetVisibleRowHandle(rowVisibleIndex + 1);

        /// <summary>Scrolls so that the row is among the rows shown.</summary>
        public void MakeRowVisible(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                return;
            }
            if (rowHandle < TopRowIndex)
            {
                TopRowIndex = rowHandle;
            }
            else if (rowHandle - TopRowIndex >= VisibleRowCapacity)
            {
                TopRowIndex = rowHandle - VisibleRowCapacity + 1;
            }
        }

        /// <summary>How many rows the view shows at once.</summary>
        protected virtual int VisibleRowCapacity => int.MaxValue;

        /// <summary>The index of the first row shown.</summary>
        public int TopRowIndex { get; set; }

        public void ClearSorting()
        {
            SortInfo.Clear();
            foreach (GridColumn column in Columns)
            {
                column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            }
        }

        public void ShowFindPanel() => FindPanelVisible = true;

        /// <summary>Gives the grid control the input focus; true when it has it.</summary>
        public bool Focus() => GridControl != null && GridControl.Focus();

        /// <summary>Has the rows sorted again when next read (the sorting has changed).</summary>
        internal void InvalidateOrder() => order = null;

        /// <summary>The source indices in view order; null while the view is not sorted.</summary>
        private int[] Order
        {
            get
            {
                IList rows = Rows;
                if (rows == null)
                {
                    return null;
                }
                if (order == null || order.Length != rows.Count)
                {
                    order = BuildOrder(rows);
                }
                return order.Length == 0 ? null : order;
            }
        }

        /// <summary>Sorts the source indices by the sort columns (grouping columns first, then SortInfo, then other sorted columns); ties keep source order.</summary>
        private int[] BuildOrder(IList rows)
        {
            // Grouping columns only act as the first sort keys here and no group rows are made, so
            // every valid handle is a data row. In DevExpress a grouped view adds group rows with
            // negative handles.
            List<GridColumn> keys = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Concat(SortInfo.Select(s => s.Column))
                .Concat(Columns.Where(c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None))
                .Distinct().ToList();
            if (keys.Count == 0)
            {
                return new int[0];
            }
            int[] indices = Enumerable.Range(0, rows.Count).ToArray();
            object[][] values = keys.Select(c => indices.Select(i => SortValue(c, rows[i], i)).ToArray()).ToArray();
            Array.Sort(indices, (a, b) =>
            {
                for (int k = 0; k < keys.Count; k++)
                {
                    int result = CompareForSort(keys[k], values[k][a], values[k][b], a, b);
                    if (result != 0)
                    {
                        return keys[k].SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? -result : result;
                    }
                }
                return a.CompareTo(b);
            });
            return indices;
        }

        private object SortValue(GridColumn column, object row, int sourceIndex)
        {
            object value = ReadField(row, column.FieldName);
            if (IsUnbound(column))
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, sourceIndex, row, value, true);
                CustomUnboundColumnData?.Invoke(this, e);
                value = e.Value;
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
            {
                value = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            return value is DBNull ? null : value;
        }

        /// <summary>Compares two values of a column: through CustomColumnSort for a Custom column, else by their natural order (nulls first).</summary>
        private int CompareForSort(GridColumn column, object value1, object value2, int sourceIndex1, int sourceIndex2)
        {
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(column, value1, value2, sourceIndex1, sourceIndex2);
                CustomColumnSort(this, e);
                if (e.Handled)
                {
                    return e.Result;
                }
            }
            if (value1 == null || value2 == null)
            {
                return value1 == null ? (value2 == null ? 0 : -1) : 1;
            }
            if (value1 is string text1 && value2 is string text2)
            {
                return string.Compare(text1, text2, StringComparison.CurrentCulture);
            }
            try
            {
                return Comparer.Default.Compare(value1, value2);
            }
            catch (ArgumentException)
            {
                return string.Compare(value1.ToString(), value2.ToString(), StringComparison.CurrentCulture);
            }
        }

        private bool ValidateEditorValue(ref object value)
        {
            DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, e);
            value = e.Value;
            return e.Valid;
        }

        protected static bool IsUnbound(GridColumn column) => column.UnboundType != DevExpress.Data.UnboundColumnType.Bound;

        private static DataRow RowToDataRow(object row) => row is DataRowView view ? view.Row : row as DataRow;

        /// <summary>The value of a row's field: a DataRow's column or the property of that name.</summary>
        protected static object ReadField(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            DataRow dataRow = RowToDataRow(row);
            if (dataRow != null)
            {
                return dataRow.Table.Columns.Contains(fieldName) ? dataRow[fieldName] : null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            return property?.GetValue(row);
        }

        protected static void WriteField(object row, string fieldName, object value)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return;
            }
            DataRow dataRow = RowToDataRow(row);
            if (dataRow != null)
            {
                if (dataRow.Table.Columns.Contains(fieldName))
                {
                    dataRow[fieldName] = value ?? DBNull.Value;
                }
                return;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(row, value);
            }
        }
    }
}
