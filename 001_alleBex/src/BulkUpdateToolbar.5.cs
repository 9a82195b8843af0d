/*
 * Connects a DevExpress grid view to rows of the generic element type and sets up its columns
 * through chained calls. Grid and list events flow into handlers that look up a per-column
 * ColumnDescriptor from the shared Columns map through GetColumnInfo. Those descriptors supply
 * getters, setters and editor selectors for unbound data, per-row editors and renumbering of
 * ordered columns. The Map and Dim methods fill the same descriptors and return the toolbar, so
 * the columns must be mapped before the grid raises these events.
 */
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;


namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
    {
        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (View.GetRow(e.RowHandle) is ElementType2)
            {
                var info = GetColumnInfo(e.Column);
                // Only ordered columns are renumbered; for other columns an edit changes nothing
                // here.
                if (info.IsOrdered)
                {
                    // BeginUpdate and EndUpdate bracket the loop so the view redraws once after
                    // all the renumbering writes.
                    View.BeginUpdate();
                    var rows = new List<(int handle, int order, object row)>();
                    // Reads every valid row handle, starting at a stored first handle and stepping
                    // by a stored increment, together with its current order value and row object.
                    for (var handle = ResourceData.ReadInt32(28308); View.IsValidRowHandle(handle); handle += ResourceData.ReadInt32(28312))
                    {
                        // The unboxing cast throws if a cell in an ordered column holds null or a
                        // non-int value.
                        var order = (int)View.GetRowCellValue(handle, e.Column);
                        rows.Add((handle, order, View.GetRow(handle)));
                    }
                    var nextOrder = ResourceData.ReadInt32(28316);
                    var ordered = rows.OrderBy(entry => entry.order);

                    // Ties are broken so the just-edited row comes first. If the user sets row B
                    // to the value row A already holds, B keeps it and A is moved to the next
                    // value.
                    foreach (var (handle, order, row) in ordered.ThenBy(entry => entry.handle == e.RowHandle ? 0 : 1))
                    {
                        int expected = nextOrder;
                        // expected is the slot this row should hold; nextOrder then moves to the
                        // slot for the following row.
                        nextOrder += ResourceData.ReadInt32(28320);
                        if (order != expected)
                        {
                            if (IsCellReadOnly(info.Column, (ElementType2)row))
                            {
                                // A read-only row keeps its value, so nextOrder is reduced by a
                                // stored amount, which shifts the slots given to the rows after
                                // it.
                                nextOrder -= ResourceData.ReadInt32(28324);
                            }
                            else
                            {
                                View.SetRowCellValue(handle, e.Column, expected);
                            }
                        }
                    }
                    View.EndUpdate();
                }
            }
        }
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Reacts only to the list change kind that matches a stored code; every other kind is
            // ignored.
            if ((int)e.ListChangedType == ResourceData.ReadInt32(28328))
            {
                if (sender is BindingList<ElementType2> list)
                {
                    // Rows rejected by OrderRowFilter get no order value.
                    if (OrderRowFilter(list[e.NewIndex]))
                    {
                        foreach (var (column, info) in Columns.Where(pair => pair.Value.IsOrdered))
                        {
                            var property = typeof(ElementType2).GetProperty(column.FieldName);
                            // The new value is the largest order among the other filtered rows
                            // plus a stored step. If those rows hold 2, 5 and 3, the new row gets
                            // 5 plus that step. With no other rows, a stored default takes the
                            // place of the maximum.
                            var id = SequenceIterators.Indexed(list)
                                .Where(pair => pair.Key != e.NewIndex)
                                .Where(pair => OrderRowFilter(pair.Value))
                                .Select(pair => info.BindingGetter != null ? info.BindingGetter(pair.Value) : property.GetValue(pair.Value))
                                .Cast<int>()
                                .DefaultIfEmpty(ResourceData.ReadInt32(28332))
                                .Max() + ResourceData.ReadInt32(28336);
                            // A mapped setter wins; otherwise the value is written by reflection
                            // to the property named by the column's FieldName.
                            var setter = info.BindingSetter;
                            if (setter != null) setter(list[e.NewIndex], id);
                            else property.SetValue(list[e.NewIndex], id);
                        }
                    }
                }
            }
        }
        private ColumnDescriptor GetColumnInfo(GridColumn column)
        {
            // Later calls for the same column get the descriptor already in Columns, so settings
            // made by the Map methods reach the event handlers.
            return EnumerableExtensions.GetOrAdd(Columns, column, key => new ColumnDescriptor(key));
        }

        private void OnViewLoaded(object sender, EventArgs e)
        {
            // Scrolls the grid on load so the focused row is on screen.
            View.MakeRowVisible(View.FocusedRowHandle);
        }

        private void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var row = e.Row;
            if (row is ElementType2 item)
            {

                var info = GetColumnInfo(e.Column);
                if (e.IsGetData)
                {
                    // Without a getter, e.Value is left as the grid supplied it.
                    if (info.BindingGetter != null)
                    {
                        e.Value = info.BindingGetter(item);
                        return;
                    }
                }
                if (e.IsSetData)
                {
                    // Writes to read-only columns, or to columns with no setter, are dropped
                    // without any error.
                    if (!info.Column.OptionsColumn.ReadOnly)
                    {
                        if (info.BindingSetter != null)
                        {
                            info.BindingSetter(item, e.Value);
                        }
                    }
                }
            }
        }

        private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Read-only status is checked on the cell in the event arguments.
            var row = View.GetRow(e.RowHandle);
            if (row is ElementType2 item)
            {

                // An editable cell gets a per-row editor only when the column has an editor
                // function; otherwise the column's own editor stays.
                if (!IsCellReadOnly(e.Column, item))
                {
                    var info = GetColumnInfo(e.Column);
                    if (info.ColumnEditorFunction != null)
                    {
                        e.RepositoryItem = info.ColumnEditorFunction(item);
                        return;
                    }
                }
                else
                {
                    // A read-only cell gets the shared cached repository item instead of a per-row
                    // editor.
                    e.RepositoryItem = RepositoryItemCache.Cache;
                }
            }
        }
        public BulkUpdateToolbar<ElementType2> DimReadOnlyColumns()
        {
            // The flag is set from whether a stored value is nonzero.
            DimReadOnlyColumnsValue = ResourceData.ReadInt32(28364) != 0;
            return this;
        }

        public BulkUpdateToolbar<ElementType2> SetItemReadOnlyPredicate(Func<ElementType2, bool> predicate)
        {
            // Replaces any earlier predicate; null is stored as given.
            ItemReadOnlyPredicate = predicate;
            return this;
        }

        public BulkUpdateToolbar<ElementType2> MapColumnExpression<TValue>(GridColumn column, Expression<Func<ElementType2, TValue>> ColumnExpression, Func<ElementType2, RepositoryItem> itemSelector = null, bool readOnly = false, bool orderColumn = false, bool bulkEditable = false, bool hidden = false,
         StorageType? storageType = null, ColumnAlignment? comparerType = null, UnitCategory? unitCategory = null)
        {
            var info = GetColumnInfo(column);
            var (property, getter, setter) = GridColumnHelpers.CreatePropertyAccessors(ColumnExpression);
            // Setting FieldName to the property named by the expression lets the grid and the
            // reflection fallback in OnListChanged find the property by name.
            column.FieldName = property.Name;
            return AddColumn(info, itemSelector, readOnly, orderColumn, bulkEditable, hidden, storageType, comparerType,
             unitCategory);
        }

        public BulkUpdateToolbar<ElementType2> MapColumnAccessors<TValue>(GridColumn column, Func<ElementType2, TValue> getter, Action<ElementType2, TValue> setter, string propertyName = null, Func<ElementType2, RepositoryItem> itemSelector = null, bool readOnly = false, bool orderColumn = false, bool bulkEditable = false, bool hidden = false,
         StorageType? storageType = null, ColumnAlignment? comparerType = null, UnitCategory? unitCategory = null)
        {
            var info = GetColumnInfo(column);
            // Both delegates cast the row to the element type, and the setter unboxes the value to
            // TValue, so a value of another type throws at edit time.
            info.BindingGetter = row => getter((ElementType2)row);
            info.BindingSetter = (row, value) => setter((ElementType2)row, (TValue)value);
            // The column's unbound type is derived from TValue, so the grid stores and edits the
            // values as that type.
            info.Column.UnboundType = GridColumnHelpers.GetUnboundColumnType<TValue>();
            GridColumnHelpers.RegisterColumnMapping<ElementType2>(propertyName, column.FieldName);
            return AddColumn(info, itemSelector, readOnly, orderColumn, bulkEditable, hidden, storageType, comparerType,
             unitCategory);
        }
    }
}
