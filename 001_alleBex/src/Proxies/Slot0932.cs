/*
 * Returns the grid row handle found by a hit test.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace alleBex
{
    internal static class Slot0932
    {
        internal static int Invoke(GridHitInfo hitInfo) => hitInfo.RowHandle;
    }
}
