/*
 * Clears the current selection in the given DevExpress column view.
 */
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class SelectionClearer
    {
        internal static void Call(ColumnView view) => view.ClearSelection();
    }
}
