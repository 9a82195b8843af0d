/*
 * Reports whether a grid hit test landed on a data row cell.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace alleBex
{
    internal static class InstanceHolder09211
    {
        internal static bool Invoke(GridHitInfo hitInfo) => hitInfo.InRowCell;
    }
}
