/*
 * Returns how many child rows a grid view's group row holds.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridRowCountProvider
    {
        internal static int Call(GridView view, int groupRowHandle) => view.GetChildRowCount(groupRowHandle);
    }
}
