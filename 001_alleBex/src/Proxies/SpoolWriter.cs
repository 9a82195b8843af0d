/*
 * Converts a data source index into the matching GridView row handle.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SpoolWriter
    {
        internal static int Invoke(GridView view, int dataSourceIndex) => view.GetRowHandle(dataSourceIndex);
    }
}
