/*
 * Handles the content area of a family browser panel, where rows appear both in a grid view and in
 * a tile view. Editing the hotkey cell rewrites the session's hotkey bindings, keyed by file name.
 * Clicking a row or tile either toggles its favorite flag or records the item as recent and loads
 * it. Tooltips show element text for tiles, and library name, family file and image for grid rows.
 * Group check buttons act as a one-of set that picks the tile view's grouping column, and every
 * handler works through FamilyBrowserSession.Current.Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using TileItemElementViewInfo = DevExpress.XtraEditors.TileItemElementViewInfo;

namespace alleBex.Core.Revit.FamilyBrowser;
internal sealed partial class FamilyBrowserControl : DockablePanelBase {
    private void OnContentCellValueChanged(object sender, global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
        if (e == null)
            return;
        if (e.Column.Name == GridViewHotKeyColumn.Name) {
            object? hit = ContentGridView.GetRow(e.RowHandle);
            if (hit is FilterItem row) {
                // The bindings are copied into a set, and any binding for this file name is
                // dropped first, so a file keeps at most one binding. An empty hotkey therefore
                // just deletes the binding.
                HashSet<HotKeyBinding> hotKeyBindings = FamilyBrowserSession.Current.Settings.HotKeyBindings.ToHashSet();
                hotKeyBindings.Remove(hotKeyBindings.FirstOrDefault(x => x.UniqueKey == row.FileName));
                if (!string.IsNullOrEmpty(row.Hotkey)) {
                    HashSet<HotKeyBinding> updatedHotKeyBindings = hotKeyBindings;
                    HotKeyBinding bindingUpdate = new HotKeyBinding();
                    bindingUpdate.UniqueKey = row.FileName;
                    bindingUpdate.HotKey = row.Hotkey;
                    updatedHotKeyBindings.Add(bindingUpdate);
                }
                // The whole array is replaced rather than edited in place.
                FamilyBrowserSession.Current.Settings.HotKeyBindings = hotKeyBindings.ToArray();
            }
        }
    }

    private void OnContentMouseDown(object? sender, MouseEventArgs? e) {
        if (e == null)
            return;
        bool isFavorite = false;
        object? gridRow = null;
        if (sender == ContentGridView) {
            // Right clicks and triple or later clicks are ignored.
            if (e.Button == MouseButtons.Right || e.Clicks > 2)
                return;
            GridHitInfo hitInfo = ContentGridView.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == GridHitTest.RowCell)
                gridRow = ContentGridView.GetRow(hitInfo.RowHandle);
            // Since && binds tighter than ||, this returns when there is no column, or on a single
            // click in a named column other than the favorite column. A double click in any column
            // goes on to load the family, while a single click acts only on the favorite column or
            // an unnamed one.
            if (hitInfo.Column == null || e.Clicks == 1 &&
                !string.IsNullOrEmpty(hitInfo.Column.Name) &&
                hitInfo.Column.Name != GridViewFavoriteColumn.Name)
                return;
            if (e.Clicks == 1)
                if (hitInfo.Column.Name == GridViewFavoriteColumn.Name)
                    isFavorite = true;
        }
        else if (sender == ContentTileView) {
            // Unlike the grid, a single click anywhere on a tile goes on to load the item unless
            // it lands on the favorite element.
            if (e.Button == MouseButtons.Right || e.Clicks >= 3)
                return;
            TileViewHitInfo tileInfo = ContentTileView.CalcHitInfo(e.Location);
            if (tileInfo.HitTest == TileControlHitTest.Item)
                gridRow = ContentTileView.GetRow(tileInfo.RowHandle);
            TileViewItemInfo itemInfo = tileInfo.ItemInfo;
            // Finds the tile element under the cursor, which is then compared with the tile's
            // element named "favoriteItemElement".
            TileItemElementViewInfo? targetElement = itemInfo?.Elements?.FirstOrDefault(x =>
                x.EntireElementBounds.Contains(e.Location));
            if (targetElement != null) {
                TileItemElement element = targetElement.Element;
                TileViewItem? targetItem = tileInfo.Item;
                TileItemElement? favoriteElement = targetItem?.Elements["favoriteItemElement"];
                if (element == favoriteElement)
                    isFavorite = true;
            }
        }
        // Clicks that miss a row, or land on something that is not a FilterItem, stop here.
        if (!(gridRow is FilterItem tableItem))
            return;
        if (isFavorite) {
            tableItem.IsFavorite = tableItem.IsFavorite == false;
            // The panel is reloaded from settings and the grid rebound only when the favorites
            // filter is on or the click came from the tile view.
            if (FavoritesCheckButton.Checked || sender == ContentTileView) {
                SaveFilterState();
                ControlLoaded(FamilyBrowserSession.Current.Settings, EventArgs.Empty);
                RefreshContentGrid();
            }
        }
        else {
            // The item is recorded as recent before it is loaded.
            FamilyBrowserSession.Current.Settings.AddRecentItem(tableItem);
            LoadFamily(tableItem);
        }
    }

    private void ShowContentToolTip(object sender,
        ToolTipControllerGetActiveObjectInfoEventArgs e) {
        if (e.SelectedControl == ContentTileGridControl) {
            TileViewHitInfo test = ContentTileView.CalcHitInfo(e.ControlMousePosition);
            if (test.HitTest != TileControlHitTest.Item)
                return;
            TileItemElementViewInfo element = test.ItemInfo.Elements
                .FirstOrDefault(x => x.EntireElementBounds.Contains(e.ControlMousePosition));
            if (element is null)
                return;
            e.Info = new ToolTipControlInfo(element, element.Element.Text);
        }
        else if (e.SelectedControl == ContentGridViewControl) {
            GridHitInfo hitInfo = ContentGridView.CalcHitInfo(e.ControlMousePosition);
            if (!hitInfo.InDataRow)
                return;
            FilterItem item =
                (FilterItem)ContentGridView.GetRow(hitInfo.RowHandle);
            // Distinct shows a value only once when the library name equals the family file.
            // Otherwise the two values are separated by a blank line.
            IEnumerable<string?> store = Enumerable.Distinct(new[] { item.LibraryName, item.FamilyFile });
            ToolTipControlInfo info =
                new ToolTipControlInfo(item, string.Join(Environment.NewLine + Environment.NewLine, store));
            info.ToolTipImage = item.Image;
            e.Info = info;
        }
    }

    private void UpdateGroupColumnVisibility(object? sender, EventArgs e) {
        (CheckButton CheckButton, GridColumn GroupColumn)[] groupButtons = new[] {
            ValueTuple.Create(LibraryGroupCheckButton, LibraryNameColumn),
            ValueTuple.Create(CategoryGroupCheckButton, CategoryColumn),
            ValueTuple.Create(SubCategoryGroupCheckButton, SubCategoryColumn),
            ValueTuple.Create(ManufacturerGroupCheckButton, ManufacturerColumn)
        };
        groupButtons.ToList().ForEach(WireCheckButtonClick);
        CheckButton clickedButton = (CheckButton)sender;
        // Assumes sender is a CheckButton. The clicked button sets or clears grouping by its own
        // column, and every other button is unchecked. For example, clicking Category while
        // Library is checked unchecks Library and groups by CategoryColumn.
        foreach (var (button, groupColumn) in groupButtons) {
            if (clickedButton == button)
                ContentTileView.ColumnSet.GroupColumn = button.Checked ? groupColumn : null;
            else
                button.Checked = false;
        }

        groupButtons.ToList().ForEach(WireCheckButtonClickAlternate);
    }

    private void RefreshContentGrid() {
        // Rebinds the grid to a fresh list of all session items after the quick filters are
        // applied.
        ContentGridViewControl.DataSource = ApplyQuickFilters(FamilyBrowserSession.GetAllItems()).ToList();
    }
}
