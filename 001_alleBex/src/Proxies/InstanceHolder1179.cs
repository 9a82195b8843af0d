/*
 * Assigns an object as a DevExpress grid control's data source, replacing any prior binding.
 */
using DevExpress.XtraGrid;

namespace alleBex
{
    internal static class InstanceHolder1179
    {
        internal static void SetDataSource(GridControl gridControl, object dataSource) => gridControl.DataSource = dataSource;
    }
}
