/*
 * Returns the grid column whose display text the CustomColumnDisplayText event is asking for.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class SlotHolder1112
    {
        internal static GridColumn Invoke(CustomColumnDisplayTextEventArgs args) => args.Column;
    }
}
