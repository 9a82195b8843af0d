/*
 * Gives a grid view's view options, where its display settings are changed.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class DefaultHolder96
    {
        internal static GridOptionsView GetOptionsView(GridView view) => view.OptionsView;
    }
}
