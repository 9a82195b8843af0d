/*
 * Sets a grid column's GroupIndex to -1, which removes the column from grouping.
 */
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal static class Holder0285
    {
        internal static void ClearColumnGrouping(GridColumn column) => column.GroupIndex = -1;
    }
}
