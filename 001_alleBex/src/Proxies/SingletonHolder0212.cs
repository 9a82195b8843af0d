/*
 * Sets the number of columns that a DevExpress grid view groups its rows by.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SingletonHolder0212
    {
        internal static void Invoke(GridView view, int value) => view.GroupCount = value;
    }
}
