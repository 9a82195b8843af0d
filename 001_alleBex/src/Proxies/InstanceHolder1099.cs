/*
 * Returns the column that currently has focus in a grid column view.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class InstanceHolder1099
    {
        internal static GridColumn Invoke(ColumnView view) => view.FocusedColumn;
    }
}
