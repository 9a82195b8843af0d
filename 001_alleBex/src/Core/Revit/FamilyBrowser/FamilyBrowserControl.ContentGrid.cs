/*
 * Loads family content items into a grid and keeps the browser's filter, group, favorite and
 * hot-key state in the object returned by FamilyBrowserRememberedData.Get(). InitializeControls
 * fills the button and combo arrays, restores the saved selections and attaches handlers.
 * PopulateContentGrid first persists favorites from the previous ContentItems, then reloads,
 * filters and binds the new items, saves the filter state and calls ControlLoaded. The static
 * ContentItems is shared by every instance, and HandleControlLoad reads it, so it must be filled
 * before that handler runs. SaveFilterState dereferences the arrays built in InitializeControls,
 * so InitializeControls has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.FamilyBrowser.Models;
using alleBex.Core.Revit.FamilyBrowser.Forms;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal sealed partial class FamilyBrowserControl
    {  
        #region Replaced Properties

        /// <summary>
        /// Static, so all instances share it; it stays null until the first PopulateContentGrid,
        /// which is why SaveFavoritesAndHotKeys checks for null.
        /// </summary>
        internal static FilterItem[] ContentItems { get; private set; } = null;

        /// <summary>
        /// The element order set in InitializeControls is what SelectedGroupIndex indexes, so
        /// reordering the array changes the meaning of saved indices.
        /// </summary>
        private CheckButton[] CardViewGroupCheckButtons { get; set; }

        private CheckedComboBoxEdit[] CardViewGroupComboBoxes { get; set; }

        /// <summary>
        /// SelectedFilterIndex indexes this array, so its order matters in the same way.
        /// </summary>
        private CheckButton[] FilterCheckButtons { get; set; }

        #endregion



        #region Update Content

        private BindingList<FilterItem> ContentItemsSource { get; }

        /// <summary>
        /// Favorites are saved from the old items before the reload replaces them, so marks made
        /// before a refresh are not lost.
        /// </summary>
        private void PopulateContentGrid()
        {
            // Store the current favorites and hot keys before reloading.

            SaveFavoritesAndHotKeys();

            // Refresh repaints the grid so the wait-cursor setting takes effect before the load
            // starts.
            ContentGridViewControl.UseWaitCursor = ResourceData.ReadInt32(12708) != 0;

            ContentGridViewControl.Refresh();

            var items = FamilyContentLoader.LoadContentItems().ToList();

            // RemoveAll drops every item the predicate accepts and returns the count; with 10
            // loaded and 3 matching, 7 remain and removedCount is 3.
            int removedCount = items.RemoveAll(CachedDelegates.Instance.IsItemVisible);

            // The error only appears above the threshold read from resources; loading continues
            // either way.
            if (removedCount > ResourceData.ReadInt32(12712))
            {
                Dialogs.ShowError
                (
                    TextTools.DataDirectory + StringResource.ReadString(1349) + string.Format(Properties.Resources.RemovedItemsFormat, (object)removedCount),
                    string.Format(Properties.Resources.ErrorCaptionFormat, ProductInfo.API.ProductName)
                );
            }

            // Replaces the shared static array that HandleControlLoad and SaveFavoritesAndHotKeys
            // read.
            ContentItems = items.ToArray();

            // Link to the data.

            ContentGridViewControl.BindTo<FilterItem>(ContentItems);

            ContentGridViewControl.UseWaitCursor = ResourceData.ReadInt32(12716) != 0;

            // Filter text is written to the config before ControlLoaded, which receives that
            // config as its sender.
            SaveFilterState();

            ControlLoaded(FamilyBrowserRememberedData.Get(), EventArgs.Empty);

            RefreshContentGrid();

            // A library text that matches no item is cleared; if the combo has no items at all,
            // the dependent category, subcategory and manufacturer texts are cleared too.
            if (!LibraryCheckedComboBoxEdit.Properties.Items.Contains(LibraryCheckedComboBoxEdit.Text))
            {
                LibraryCheckedComboBoxEdit.Text = "";

                if (LibraryCheckedComboBoxEdit.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().IsNullOrEmpty())
                {
                    CategoryCheckedComboBoxEdit.Text = "";

                    SubCategoryCheckedComboBoxEdit.Text = "";

                    ManufacturerCheckedComboBoxEdit.Text = "";
                }
            }

            // Set the captions of the custom columns.

            var config = FamilyBrowserRememberedData.Get();

            GridViewCustom1Column.Caption = config.Custom1;
            
            GridViewCustom2Column.Caption = config.Custom2;

            GridViewCustom3Column.Caption = config.Custom3;
            
            GridViewCustom4Column.Caption = config.Custom4;

            GridViewCustom5Column.Caption = config.Custom5;
        }

        #endregion

        /// <summary>
        /// Builds a FavoriteLoader over the selectable items in ContentItems; each call creates a
        /// new loader and adds another subscription.
        /// </summary>
        private void HandleControlLoad(object sender, EventArgs e)
        {
            var loader = new FavoriteLoader();

            loader.Owner = this;

            loader.favoriteItems = ContentItems.Where(CachedDelegates.Instance.IsSelectableItem).ToArray();

            SaveFilterState();

            loader.redirectedItems = new HashSet<string>();

            loader.userInteractionRequiredQueue = new Queue<PlacementTask>();

            // The subscription key is the button's caption text, so renaming the button changes
            // the key.
            RevitEventDispatcher.GlobalEvent.Subscribe(LoadFavoritesButton.Text, loader.ProcessFavorites);
        }

        public override bool IsEnabled => ResourceData.ReadInt32(12720) != 0;

        public override void RefreshContent()
        {
            // The grid reloads only when ApplyConfiguration returns true.
            if (CustomLibraryConfiguration.ApplyConfiguration())
            {
                PopulateContentGrid();
            }
        }

        private void InitializeControls()
        {
            var handlers = new ViewEventHandlers();

            handlers.Owner = this;

            this.CardViewGroupCheckButtons = new CheckButton[]
            {
                LibraryGroupCheckButton,
                CategoryGroupCheckButton,
                SubCategoryGroupCheckButton,
                ManufacturerGroupCheckButton
            };

            this.CardViewGroupComboBoxes = new CheckedComboBoxEdit[]
            {
                LibraryCheckedComboBoxEdit,
                CategoryCheckedComboBoxEdit,
                SubCategoryCheckedComboBoxEdit,
                ManufacturerCheckedComboBoxEdit
            };

            this.FilterCheckButtons = new CheckButton[]
            {
                AllCheckButton,
                FavoritesCheckButton,
                RecentCheckButton                
            };

            // Decides how this instance of the interface will be displayed.

            handlers.config = FamilyBrowserRememberedData.Get();

            // Restores whichever tab was last saved.
            ViewTabPane.SelectedPage =
                handlers.config.IsGridViewSelected
                ? ViewTabPaneGridPage
                : ViewTabPaneCardPage;

            // Set which group button will be selected.

            if (handlers.config.SelectedGroupIndex >= ResourceData.ReadInt32(12780)) 
            {
                // The index must fall between the resource lower bound and the array length; a
                // saved index of 2 selects SubCategoryGroupCheckButton, and 4 or more is ignored.
                if (handlers.config.SelectedGroupIndex < CardViewGroupCheckButtons.Length)
                {
                    this.CardViewGroupCheckButtons
                        [handlers.config.SelectedGroupIndex].Checked =
                        ResourceData.ReadInt32(12784) != 0;
                }
            }

            // Sets the text of each of the comboboxes.

            CardViewGroupComboBoxes.Apply(CachedDelegates.Instance.AppendDelimiter);
            
            // The saved texts are set after AppendDelimiter has run on every combo.
            LibraryCheckedComboBoxEdit.Text = handlers.config.LibraryFilter;

            CategoryCheckedComboBoxEdit.Text = handlers.config.CategoryFilter;

            SubCategoryCheckedComboBoxEdit.Text = handlers.config.SubCategoryFilter;

            ManufacturerCheckedComboBoxEdit.Text = handlers.config.ManufacturerFilter;

            if (handlers.config.SelectedFilterIndex >= ResourceData.ReadInt32(12788)) 
            {
                if (handlers.config.SelectedFilterIndex < FilterCheckButtons.Length)
                {
                    // A valid saved filter index does not check a button here; it only attaches
                    // the VisibleChanged handler.
                    this.VisibleChanged += handlers.OnTabVisibilityChanged;
                }
            }

            // Setup event handlers.

            ViewTabPane.SelectedPageChanged += handlers.OnViewTabPageChanged;

            // Handlers are attached after the restored values above are set.
            CardViewGroupComboBoxes.Apply(handlers.SubscribeSelectionChanged);

            FilterCheckButtons.Apply(handlers.SubscribeButtonChanged);
        }

        private void SaveFilterState()
        {
            var config = FamilyBrowserRememberedData.Get();

            config.LibraryFilter = LibraryCheckedComboBoxEdit.Text;

            config.CategoryFilter = CategoryCheckedComboBoxEdit.Text;

            config.SubCategoryFilter = SubCategoryCheckedComboBoxEdit.Text;

            config.ManufacturerFilter = ManufacturerCheckedComboBoxEdit.Text;

            // Each button is mapped to a bool, and IndexOf returns the first position equal to the
            // resource flag, or -1 when none matches; for example, [false, true, false] searched
            // for true gives 1.
            config.SelectedFilterIndex = FilterCheckButtons
                .Select(CachedDelegates.Instance.IsButtonEnabled)
                .ToList()
                .IndexOf(ResourceData.ReadInt32(12792) != 0);

            config.SelectedGroupIndex = CardViewGroupCheckButtons
                .Select(CachedDelegates.Instance.IsButtonSelected)
                .ToList()
                .IndexOf(ResourceData.ReadInt32(12796) != 0);
        }

        internal static void SaveFavoritesAndHotKeys()
        {
            if (ContentItems != null)
            {
                var config = FamilyBrowserRememberedData.Get();

                // The favorites list is overwritten, not merged, with the text of each item the
                // predicate accepts.
                config.FavoriteItems = ContentItems
                    .Where(CachedDelegates.Instance.IsRemovableItem)
                    .Select(CachedDelegates.Instance.GetItemText)
                    .ToArray();

                FamilyBrowserRememberedData.Get().HotKeyBindings = ContentItems
                    .Where(CachedDelegates.Instance.IsHiddenItem)
                    .Select(CachedDelegates.Instance.CreateHotKeyBinding)
                    .ToArray();
            }
        }

        internal void ResetGridView()
        {
            // Clears only the grid's column filters and sorting; the remembered combo filters are
            // left unchanged.
            ContentGridView.ClearColumnsFilter();

            ContentGridView.ClearSorting();
        }
    }
}
