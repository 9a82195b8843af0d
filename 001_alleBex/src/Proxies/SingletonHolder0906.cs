/*
 * Attaches an error text to one column of a DevExpress grid view.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SingletonHolder0906
    {
        internal static void SetColumnError(GridView grid, GridColumn column, string error) => grid.SetColumnError(column, error);
    }
}
