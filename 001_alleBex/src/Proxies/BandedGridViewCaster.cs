/*
 * Returns the column view as a BandedGridView, including views derived from it, or null when it is
 * not one.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace alleBex
{
    internal static class BandedGridViewCaster
    {
        internal static BandedGridView AsBandedGridView(ColumnView view) => view as BandedGridView;
    }
}
