using System.Collections.Generic;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2>
    {
        /// <summary>
        /// A cell cannot be edited when its row is read-only (the item predicate) or when the
        /// column's own read-only test says so for that row.
        /// </summary>
        private bool IsCellReadOnly(GridColumn column, ElementType2 item)
        {
            if (IsItemReadOnly(item))
            {
                return true;
            }

            return column != null
                && Columns.TryGetValue(column, out ColumnDescriptor info)
                && info.ReadOnlyPredicate != null
                && info.ReadOnlyPredicate(item);
        }

        /// <summary>Whether a bulk update may write the cell of this row and column.</summary>
        internal bool CanUpdateCell(GridColumn column, ElementType2 item) => !IsCellReadOnly(column, item);

        /// <summary>
        /// The focus stays on a row while its focused cell cannot be edited, so an edit in
        /// progress there is not left behind.
        /// </summary>
        private bool IsRowLocked(GridColumn focusedColumn, ElementType2 row) => IsCellReadOnly(focusedColumn, row);

        /// <summary>
        /// Colours the status and error cells of a tracked row after its change state.
        /// </summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!(sender is GridView view) || !(view.GetRow(e.RowHandle) is IStatusProvider tracked))
            {
                return;
            }

            var statusColumns = new List<GridColumn>();
            if (PendingStatusColumn != null)
            {
                statusColumns.Add(PendingStatusColumn);
            }

            if (ErrorStatusColumn != null)
            {
                statusColumns.Add(ErrorStatusColumn);
            }

            e.ApplyStatusCellStyle(tracked.GetChangeState(), statusColumns);
        }
    }
}
