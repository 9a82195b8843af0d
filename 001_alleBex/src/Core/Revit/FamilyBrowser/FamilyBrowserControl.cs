/*
 * Sets up the family browser panel, which shows one BindingList of FamilyItem in two views, a tile
 * view and a grid view. The constructor binds the list, maps each view's columns to FamilyItem
 * properties through a fluent column binder, then sets grouping, column visibility and find
 * panels, and wires mouse, cell-edit, tooltip and button events. Layout modes, orientation,
 * find-panel placement and the many boolean column options are read from ResourceData by integer
 * key, and ReadFlag turns a stored integer into a bool. Each filter check button gets its own
 * handler object that keeps a reference back to this control.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using alleBex.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.XtraEditors;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Document = Autodesk.Revit.DB.Document;
using DevExpress.XtraEditors.Repository;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    ///     Family Browser User Control: Displays a browsable library of Portable Revit Families.
    /// </summary>
    internal sealed partial class FamilyBrowserControl : DockablePanelBase
    {
        #region Constructor

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public FamilyBrowserControl()
        {
            // This must run first, because the views, columns and buttons used by every later step
            // are created by the designer code; touching them earlier would throw a
            // NullReferenceException.
            this.InitializeComponent();
            // The integers read from ResourceData are cast straight to the enum types, and a C#
            // enum cast does not check the value, so an out-of-range integer is passed on
            // unchanged to the tile view.
            this.ContentTileView.OptionsTiles.LayoutMode = (TileViewLayoutMode)ResourceData.ReadInt32(13592);
            this.ContentTileView.OptionsTiles.Orientation = (System.Windows.Forms.Orientation)ResourceData.ReadInt32(13596);
            // The list is created and set as the grid's DataSource before InitializeControls and
            // PopulateContentGrid run, so both find ContentItemsSource already in place. Because
            // it is a BindingList, items added later raise ListChanged and appear in the views
            // without rebinding.
            ContentItemsSource = new BindingList<FamilyItem>();
            this.ContentGridViewControl.DataSource = ContentItemsSource;
            this.InitializeControls();
            this.PopulateContentGrid();
            // Each MapColumnExpression call ties one designer column to one FamilyItem property
            // through a lambda, with four boolean options read by ReadFlag. Each column's keys
            // form a group that steps by 4, and groups are 24 apart, for example 13620 to 13632
            // and then 13644 to 13656. Some properties are mapped to two columns, such as
            // CategoryId to both CategoryColumn and GridViewCategoryColumn, because each view uses
            // its own column objects.
            GridColumnHelpers.ToColumnBinder<FamilyItem>(this.ContentGridView, null, ReadFlag(13600), null, ReadFlag(13604), ReadFlag(13608))
                .MapColumnExpression(this.LibraryNameColumn, (item) => item.LibraryName, null, ReadFlag(13620), ReadFlag(13624), ReadFlag(13628), ReadFlag(13632), null, null, null)
                .MapColumnExpression<Image>(this.ImageColumn, (item) => item.Image, null, ReadFlag(13644), ReadFlag(13648), ReadFlag(13652), ReadFlag(13656), null, null, null)
                .MapColumnExpression(this.FamilyColumn, (item) => item.Family, null, ReadFlag(13668), ReadFlag(13672), ReadFlag(13676), ReadFlag(13680), null, null, null)
                .MapColumnExpression(this.DescriptionColumn, (item) => item.TypeDisplay, null, ReadFlag(13692), ReadFlag(13696), ReadFlag(13700), ReadFlag(13704), null, null, null)
                .MapColumnExpression(this.ManufacturerColumn, (item) => item.Manufacturer, null, ReadFlag(13716), ReadFlag(13720), ReadFlag(13724), ReadFlag(13728), null, null, null)
                .MapColumnExpression(this.ModelColumn, (item) => item.Model, null, ReadFlag(13740), ReadFlag(13744), ReadFlag(13748), ReadFlag(13752), null, null, null)
                .MapColumnExpression(this.CategoryColumn, (item) => item.CategoryId, null, ReadFlag(13764), ReadFlag(13768), ReadFlag(13772), ReadFlag(13776), null, null, null)
                .MapColumnExpression(this.SubCategoryColumn, (item) => item.SubCategoryId, null, ReadFlag(13788), ReadFlag(13792), ReadFlag(13796), ReadFlag(13800), null, null, null)
                .MapColumnExpression(this.Custom1Column, (item) => item.Custom1, null, ReadFlag(13812), ReadFlag(13816), ReadFlag(13820), ReadFlag(13824), null, null, null)
                .MapColumnExpression(this.Custom2Column, (item) => item.Custom2, null, ReadFlag(13836), ReadFlag(13840), ReadFlag(13844), ReadFlag(13848), null, null, null)
                .MapColumnExpression(this.Custom3Column, (item) => item.Custom3, null, ReadFlag(13860), ReadFlag(13864), ReadFlag(13868), ReadFlag(13872), null, null, null)
                .MapColumnExpression(this.Custom4Column, (item) => item.Custom4, null, ReadFlag(13884), ReadFlag(13888), ReadFlag(13892), ReadFlag(13896), null, null, null)
                .MapColumnExpression(this.Custom5Column, (item) => item.Custom5, null, ReadFlag(13908), ReadFlag(13912), ReadFlag(13916), ReadFlag(13920), null, null, null)
                .MapColumnExpression<Image>(this.FavoriteImageColumn, (item) => item.FavoriteStar, null, ReadFlag(13932), ReadFlag(13936), ReadFlag(13940), ReadFlag(13944), null, null, null)
                .MapColumnExpression(this.GridViewFavoriteColumn, (item) => item.IsFavorite, null, ReadFlag(13956), ReadFlag(13960), ReadFlag(13964), ReadFlag(13968), null, null, null)
                .MapColumnExpression(this.GridViewCategoryColumn, (item) => item.CategoryId, null, ReadFlag(13980), ReadFlag(13984), ReadFlag(13988), ReadFlag(13992), null, null, null)
                .MapColumnExpression(this.GridViewSubCategoryColumn, (item) => item.SubCategoryId, null, ReadFlag(14004), ReadFlag(14008), ReadFlag(14012), ReadFlag(14016), null, null, null)
                .MapColumnExpression(this.GridViewFamilyColumn, (item) => item.Family, null, ReadFlag(14028), ReadFlag(14032), ReadFlag(14036), ReadFlag(14040), null, null, null)
                .MapColumnExpression(this.GridViewManufacturerColumn, (item) => item.Manufacturer, null, ReadFlag(14052), ReadFlag(14056), ReadFlag(14060), ReadFlag(14064), null, null, null)
                .MapColumnExpression(this.GridViewLibraryColumn, (item) => item.LibraryName, null, ReadFlag(14076), ReadFlag(14080), ReadFlag(14084), ReadFlag(14088), null, null, null)
                .MapColumnExpression(this.GridViewDescColumn, (item) => item.TypeDisplay, null, ReadFlag(14100), ReadFlag(14104), ReadFlag(14108), ReadFlag(14112), null, null, null)
                .MapColumnExpression(this.GridViewModelColumn, (item) => item.Model, null, ReadFlag(14124), ReadFlag(14128), ReadFlag(14132), ReadFlag(14136), null, null, null)
                .MapColumnExpression(this.GridViewPathColumn, (item) => item.Path, null, ReadFlag(14148), ReadFlag(14152), ReadFlag(14156), ReadFlag(14160), null, null, null)
                .MapColumnExpression(this.GridViewHardwareFinishColumn, (item) => item.HardwareFinish, null, ReadFlag(14172), ReadFlag(14176), ReadFlag(14180), ReadFlag(14184), null, null, null)
                .MapColumnExpression(this.GridViewHardwareSizeColumn, (item) => item.HardwareSize, null, ReadFlag(14196), ReadFlag(14200), ReadFlag(14204), ReadFlag(14208), null, null, null)
                .MapColumnExpression(this.GridViewHardwareTypeColumn, (item) => item.HardwareType, null, ReadFlag(14220), ReadFlag(14224), ReadFlag(14228), ReadFlag(14232), null, null, null)
                .MapColumnExpression(this.GridViewHotKeyColumn, (item) => item.Hotkey, null, ReadFlag(14244), ReadFlag(14248), ReadFlag(14252), ReadFlag(14256), null, null, null)
                .MapColumnExpression(this.GridViewCustom1Column, (item) => item.Custom1, null, ReadFlag(14268), ReadFlag(14272), ReadFlag(14276), ReadFlag(14280), null, null, null)
                .MapColumnExpression(this.GridViewCustom2Column, (item) => item.Custom2, null, ReadFlag(14292), ReadFlag(14296), ReadFlag(14300), ReadFlag(14304), null, null, null)
                .MapColumnExpression(this.GridViewCustom3Column, (item) => item.Custom3, null, ReadFlag(14316), ReadFlag(14320), ReadFlag(14324), ReadFlag(14328), null, null, null)
                .MapColumnExpression(this.GridViewCustom4Column, (item) => item.Custom4, null, ReadFlag(14340), ReadFlag(14344), ReadFlag(14348), ReadFlag(14352), null, null, null)
                .MapColumnExpression(this.GridViewCustom5Column, (item) => item.Custom5, null, ReadFlag(14364), ReadFlag(14368), ReadFlag(14372), ReadFlag(14376), null, null, null)
                .ShowDuplicateButtons();
            // Both views are grouped on columns bound to CategoryId, so the tile view and the grid
            // view show the same category grouping.
            this.ContentTileView.ColumnSet.GroupColumn = this.CategoryColumn;
            this.GridViewCategoryColumn.Group();
            // Every grid column except GridViewHotKeyColumn goes through ApplyColumnVisibility.
            // The hotkey column's visibility is therefore left as it was before this step.
            this.ContentGridView.Columns.Cast<GridColumn>().Except<GridColumn>(new GridColumn[]
            {
                this.GridViewHotKeyColumn
            }).ForEach(CachedDelegates.Instance.ApplyColumnVisibility);
            // The always-visible setting comes from a stored flag, and ShowFindPanel then opens
            // the panel right away instead of waiting for the user to ask for it.
            this.ContentTileView.OptionsFind.AlwaysVisible = ReadFlag(14380);
            this.ContentTileView.ShowFindPanel();
            // The grid's find-panel location is cast from a stored integer, unchecked like the
            // tile settings above.
            this.ContentGridView.OptionsFind.FindPanelLocation = (GridFindPanelLocation)ResourceData.ReadInt32(14384);
            this.ContentGridView.OptionsFind.AlwaysVisible = ReadFlag(14388);
            this.ContentGridView.ShowFindPanel();
            // The same handler serves both views, so OnContentMouseDown receives mouse-downs from
            // either the tile view or the grid view.
            this.ContentTileView.MouseDown += this.OnContentMouseDown;
            this.ContentGridView.MouseDown += this.OnContentMouseDown;
            // Only the grid view is wired for cell edits, so value changes made through the tile
            // view do not reach OnContentCellValueChanged.
            this.ContentGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnContentCellValueChanged);
            this.ToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ShowContentToolTip);
            // Clicking the favorites button runs HandleControlLoad.
            this.LoadFavoritesButton.Click += this.HandleControlLoad;
            // Tile-view filter buttons get CheckButtonClickHandler and grid-view filter buttons
            // get CheckButtonToggleHandler, so each set reacts through its own method.
            DevExpress.XtraEditors.CheckButton[] array = this.GetTileViewFilterControls();
            for (int i = 0; i < array.Length; i++)
            {
                // A new handler is made for each button, so every handler holds exactly one button
                // together with this control as Owner.
                CheckButtonClickHandler clickHandler = new CheckButtonClickHandler();
                clickHandler.Owner = this;
                clickHandler.checkButton = array[i];
                // Owner and checkButton are set before subscribing, so they are filled in before
                // any CheckedChanged event can arrive. The event's delegate is the only reference
                // to the handler created here, which keeps it alive for as long as the button
                // holds the subscription.
                clickHandler.checkButton.CheckedChanged += clickHandler.OnCheckButtonClicked;
            }
            array = this.GetGridViewFilterControls();
            for (int j = 0; j < array.Length; j++)
            {
                // Same pattern as the tile-view loop: one handler per grid-view filter button,
                // with its fields set before OnCheckButtonToggled is subscribed.
                CheckButtonToggleHandler toggleHandler = new CheckButtonToggleHandler();
                toggleHandler.Owner = this;
                toggleHandler.checkButton = array[j];
                toggleHandler.checkButton.CheckedChanged += toggleHandler.OnCheckButtonToggled;
            }
        }

        #endregion

        /// <summary>
        /// Reads the integer stored under the key and returns true for any nonzero value; only 0
        /// gives false, so stored values like 1 or -1 both turn an option on.
        /// </summary>
        private static bool ReadFlag(int key)
        {
            return ResourceData.ReadInt32(key) != 0;
        }
    }
}
