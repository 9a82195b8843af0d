/*
 * Returns the grid column under a hit-test point; it is null when no column was hit.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace alleBex
{
    internal static class SharedInstanceHolder97
    {
        internal static GridColumn Invoke(GridHitInfo hitInfo) => hitInfo.Column;
    }
}
