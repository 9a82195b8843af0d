/*
 * Finds which part of the grid view lies under a point given in the grid control's client
 * coordinates.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace alleBex
{
    internal static class Quaternion
    {
        internal static GridHitInfo Invoke(GridView view, System.Drawing.Point point) => view.CalcHitInfo(point);
    }
}
