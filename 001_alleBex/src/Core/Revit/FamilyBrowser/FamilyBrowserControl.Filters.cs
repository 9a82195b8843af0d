using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal sealed partial class FamilyBrowserControl
    {
        /// <summary>
        /// The All, Favourites and Recent buttons: picking one reloads the items they let through.
        /// </summary>
        private CheckButton[] GetTileViewFilterControls() => FilterCheckButtons;

        /// <summary>
        /// The grouping buttons (library, category, subcategory, manufacturer): picking one groups
        /// the tiles by its column.
        /// </summary>
        private CheckButton[] GetGridViewFilterControls() => CardViewGroupCheckButtons;

        /// <summary>
        /// The filter buttons by their remembered index; the remembered one is checked once the
        /// browser is shown.
        /// </summary>
        internal CheckButton[] ViewPages => FilterCheckButtons;
    }
}
