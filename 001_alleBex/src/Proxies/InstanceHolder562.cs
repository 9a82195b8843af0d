/*
 * Makes a DevExpress grid view reload and redisplay its data.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder562
    {
        internal static void Invoke(GridView view) => view.RefreshData();
    }
}
