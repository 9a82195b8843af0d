namespace alleBex.Core.Revit.FamilyBrowser
{
    internal sealed partial class FamilyBrowserControl : DockablePanelBase
    {
        private const char SelectionSeparatorChar = ';';

        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.LogoGraphic LogoGraphic;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private DevExpress.XtraBars.Navigation.TabPane ViewTabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneCardPage;
        internal DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneGridPage;
        internal DevExpress.XtraGrid.GridControl ContentGridViewControl;
        internal DevExpress.XtraGrid.Views.Grid.GridView ContentGridView;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewFamilyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewManufacturerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewModelColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewPathColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewLibraryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewSubCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewDescColumn;

        private DevExpress.XtraEditors.CheckButton SubCategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton CategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton LibraryGroupCheckButton;
        private DevExpress.XtraEditors.CheckedComboBoxEdit LibraryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl LibraryLabelControl;
        private DevExpress.XtraEditors.CheckButton ManufacturerGroupCheckButton;
        private DevExpress.XtraEditors.GroupControl ContentGroupControl;
        private DevExpress.XtraGrid.GridControl ContentTileGridControl;
        private DevExpress.XtraGrid.Columns.TileViewColumn LibraryNameColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ImageColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn FamilyColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn DescriptionColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ManufacturerColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ModelColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn CategoryColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn SubCategoryColumn;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ManufacturerCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl ManufacturerLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit SubCategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SubCategoryLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl CategoryLabelControl;
        private DevExpress.XtraEditors.CheckButton RecentCheckButton;
        private DevExpress.XtraEditors.CheckButton FavoritesCheckButton;
        private DevExpress.XtraEditors.CheckButton AllCheckButton;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareFinishColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareSizeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHotKeyColumn;
        private DevExpress.XtraEditors.HyperlinkLabelControl ResetGroupingHyperlinkLabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom1Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom2Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom3Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom4Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom5Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom1Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom2Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom3Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom4Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom5Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewFavoriteColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit FavoriteCheckEdit;
        internal DevExpress.XtraGrid.Views.Tile.TileView ContentTileView;
        internal DevExpress.XtraGrid.Columns.TileViewColumn FavoriteImageColumn;
        private DevExpress.XtraEditors.SimpleButton LoadFavoritesButton;
    }
}
