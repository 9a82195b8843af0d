/*
 * Shows or hides the grid's auto filter row, the filter entry row above the data rows.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder1108
    {
        internal static void SetShowAutoFilterRow(GridOptionsView options, bool show) => options.ShowAutoFilterRow = show;
    }
}
