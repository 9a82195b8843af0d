using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder03811
    {
        /// <summary>
        /// The child index is zero-based within the given group row.
        /// </summary>
        internal static int Call(GridView view, int groupRowHandle, int childIndex) => view.GetChildRowHandle(groupRowHandle, childIndex);
    }
}
