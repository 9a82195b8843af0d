/*
 * Makes the grid control reload its data from its current data source.
 */
using DevExpress.XtraGrid;

namespace alleBex
{
    internal static class Hillock
    {
        internal static void Invoke(GridControl gridControl) => gridControl.RefreshDataSource();
    }
}
