/*
 * Sets the grouping, editing and footer display options on a DevExpress grid view.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridViewHelper
    {
        /// <summary>
        /// In this method and in AllowEdit, only False turns the option off, so both True and
        /// Default become true.
        /// </summary>
        internal static void AllowGrouping(GridView view, DefaultBoolean allow) => view.OptionsCustomization.AllowGroup = allow != DefaultBoolean.False;

        internal static void AllowEdit(GridView view, DefaultBoolean allow) => view.OptionsBehavior.Editable = allow != DefaultBoolean.False;

        internal static void ShowFooter(GridView view, bool show) => view.OptionsView.ShowFooter = show;
    }
}
