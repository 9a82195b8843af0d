/*
 * Sets a DevExpress grid column's UnboundType; any value other than Bound makes the column
 * unbound.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal static class SelfHolder1115
    {
        internal static void Call(GridColumn column, UnboundColumnType unboundType) => column.UnboundType = unboundType;
    }
}
