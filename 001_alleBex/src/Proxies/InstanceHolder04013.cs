using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder04013
    {
        /// <summary>
        /// Returns false when the active editor's value could not be posted to the row.
        /// </summary>
        internal static bool Invoke(GridView view) => view.PostEditor();
    }
}
