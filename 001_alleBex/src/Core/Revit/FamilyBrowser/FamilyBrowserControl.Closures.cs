/*
 * Holds the small helper classes that the family browser's event handlers and queries capture,
 * plus a shared set of cached delegates. Check-button handlers refresh, regroup or save filter
 * state, and view handlers store the selected page and save state on edits. FavoriteLoader loads
 * favorite families directly and retries the rest one per idle event, collecting the ones that
 * still fail for a warning. GetCheckedItemValues turns a checked combo box's text into trimmed
 * values, which SelectionFilter2 uses to match an item's library name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.Agnostic;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Interfaces;
using alleBex.Shared;

namespace alleBex.Core.Revit.FamilyBrowser;

internal sealed partial class FamilyBrowserControl : DockablePanelBase
{
    /// <summary>
    /// Every click on the button reruns UpdateGroupColumnVisibility, whatever its checked state.
    /// </summary>
    private void WireCheckButtonClick((CheckButton checkButton, GridColumn column) argumentTuple)
    {
        argumentTuple.checkButton.Click += new EventHandler(UpdateGroupColumnVisibility);
    }

    /// <summary>
    /// Unlike the Click wiring above, this fires on each change of the Checked property rather than
    /// on a click.
    /// </summary>
    private void WireCheckButtonClickAlternate((CheckButton checkButton, GridColumn column) argumentTuple)
    {
        argumentTuple.checkButton.CheckedChanged += new EventHandler(UpdateGroupColumnVisibility);
    }

    #region Public Methods

    /// <summary>
    /// Splits the editor's displayed Text, not its EditValue, on the separator characters built
    /// below, then trims each piece. An empty text still yields one element, an empty string,
    /// because Split returns the whole input when no separator occurs.
    /// </summary>
    internal static string[] GetCheckedItemValues(CheckedComboBoxEdit checkedComboBoxEdit)
    {
        // The separator array's size, index and character all come from ResourceData entries.
        char[] separators = new char[ResourceData.ReadInt32(13580)];
        separators[ResourceData.ReadInt32(13584)] = (char)ResourceData.ReadInt32(13588);
        string[] values = checkedComboBoxEdit.Text.Split(separators);

        // The trimming delegate is created once and kept in a static field so later calls reuse
        // it.
        Func<string, string> normalize = CachedDelegates.ValueNormalizeFunc;
        if(normalize == null)
        {
            normalize = new Func<string, string>(CachedDelegates.Instance.NormalizeValue);
            CachedDelegates.ValueNormalizeFunc = normalize;
        }

        return values.Select(normalize).ToArray();
    }

    #endregion

    /// <summary>
    /// Holds the button and owner for a handler. Only a button that is checked after the event
    /// triggers work: ControlLoaded, then a grid refresh, then SaveFilterState. Unchecking does
    /// nothing.
    /// </summary>
    private sealed class CheckButtonClickHandler
    {
        public CheckButton checkButton;

        public FamilyBrowserControl Owner;

        internal void OnCheckButtonClicked(object sender, EventArgs eventArgs)
        {
            if(checkButton.Checked)
            {
                this.Owner.ControlLoaded(checkButton, eventArgs);
                this.Owner.RefreshContentGrid();
                this.Owner.SaveFilterState();
            }
        }
    }

    /// <summary>
    /// Only a checked button regroups columns; unchecking leaves the group columns as they are.
    /// </summary>
    private sealed class CheckButtonToggleHandler
    {
        public CheckButton checkButton;

        public FamilyBrowserControl Owner;

        internal void OnCheckButtonToggled(object sender, EventArgs eventArgs)
        {
            if(checkButton.Checked)
            {
                this.Owner.UpdateGroupColumnVisibility(checkButton, eventArgs);
            }
        }
    }

    /// <summary>
    /// All four fields must be set before ProcessFavorites runs. The queue holds items that could
    /// not be loaded directly, and redirectedItems gathers display names of items that also failed
    /// on retry.
    /// </summary>
    internal sealed class FavoriteLoader
    {
        public FilterItem[] favoriteItems;

        public Queue<PlacementTask> userInteractionRequiredQueue;

        public FamilyBrowserControl Owner;

        public HashSet<string> redirectedItems;

        internal void ProcessFavorites()
        {
            FilterItem[] array = this.favoriteItems;
            // The loop's start index and step are read from ResourceData.
            for(int i = ResourceData.ReadInt32(100404); i < array.Length; i += ResourceData.ReadInt32(100412))
            {
                FilterItem favoriteItem = array[i];
                PlacementTask familyLoadRequest = new PlacementTask
                {
                    DataItem = favoriteItem
                };
                PlacementTask key = familyLoadRequest;

                // An item with no CategoryId goes straight to the queue without a load attempt,
                // because the OR short-circuits. An item whose TryLoadFamily returns false is
                // queued too.
                if(string.IsNullOrEmpty(favoriteItem.CategoryId) || !FamilyLoadApplication.TryLoadFamily(key, ResourceData.ReadInt32(100408) != 0))
                {
                    this.userInteractionRequiredQueue.Enqueue(key);
                }
            }

            // The idle handler is subscribed only when something was queued, so a run where every
            // favorite loaded shows no status and no warning.
            if(this.userInteractionRequiredQueue.Any())
            {
                DocumentProvider.UIApplication.Idling += this.OnIdleProcessFavorites;
            }
        }

        /// <summary>
        /// Handles one queued item per idle event and returns, leaving itself subscribed for the
        /// next idle event. A load that returns false or throws logs the item's name and the error
        /// and records the name. When the queue is empty, or a dequeued entry is null, it
        /// unsubscribes, shows any recorded failures and clears the status.
        /// </summary>
        internal void OnIdleProcessFavorites(object sender, EventArgs eventArgs)
        {
            string statusCaption = this.Owner.LoadFavoritesButton.Text + StringResource.ReadString(376053);
            ApplicationBase.ShowStatus(statusCaption, StringResource.ReadString(376076), ResourceData.ReadInt32(100416) != 0, StringHolder.Text);

            if(this.userInteractionRequiredQueue.Any())
            {
                PlacementTask familyLoadRequest = this.userInteractionRequiredQueue.Dequeue();
                if(familyLoadRequest != null)
                {
                    try
                    {
                        if(!FamilyLoadApplication.TryLoadFamily(familyLoadRequest, ResourceData.ReadInt32(100420) != 0))
                        {
                            // Turning a false result into an exception sends both kinds of failure
                            // through the same catch.
                            throw new InvalidOperationException(StringResource.ReadString(376089));
                        }
                    }
                    catch(Exception e)
                    {
                        // The name is the family, followed by a resource separator and the type
                        // when the type is not empty. This same string is logged and later listed
                        // in the warning. Because it goes into a HashSet, two failures with the
                        // same family and type are listed once.
                        string itemName = familyLoadRequest.DataItem.Family
                                          + (!StringExtensions.IsNullOrEmpty(familyLoadRequest.DataItem.Type)
                                                 ? StringResource.ReadString(376148) + familyLoadRequest.DataItem.Type
                                                 : "");
                        Logger2.Instance?.LogError(itemName);
                        Logger2.Instance?.LogError(e);
                        this.redirectedItems.Add(itemName);
                    }
                    return;
                }
            }

            DocumentProvider.UIApplication.Idling -= this.OnIdleProcessFavorites;
            if(this.redirectedItems.Any())
            {
                // The document title line is placed first, and all names are joined with a
                // resource separator. The load button's text is the dialog caption.
                Dialogs.ShowWarning(
                    string.Join(StringResource.ReadString(218291), EnumerableExtensions.PrependItem<string>(this.redirectedItems, DocumentProvider.Document.Title + StringResource.ReadString(1973))),
                    this.Owner.LoadFavoritesButton.Text);
            }
            ApplicationBase.ClearStatus(statusCaption, StringResource.ReadString(376155));
        }
    }

    /// <summary>
    /// config is the remembered data these handlers read and write. The two handler fields cache
    /// one delegate each, so every control is subscribed with the same instance.
    /// </summary>
    internal sealed class ViewEventHandlers
    {
        public FamilyBrowserControl Owner;

        public FamilyBrowserRememberedData config;

        public EventHandler SelectionChangedHandler;

        public EventHandler ButtonChangedHandler;

        internal void OnTabVisibilityChanged(object sender, EventArgs eventArgs)
        {
            // SelectedFilterIndex must be a valid index into ViewPages, or the indexer throws.
            this.Owner.ViewPages[this.config.SelectedFilterIndex].Checked = ResourceData.ReadInt32(100424) != 0;
        }

        internal void OnViewTabPageChanged(object sender, SelectedPageChangedEventArgs eventArgs)
        {
            // Stores only whether the grid page is the selected one; any other page counts as not
            // grid.
            this.config.IsGridViewSelected = (this.Owner.ViewTabPane.SelectedPage == this.Owner.ViewTabPaneGridPage);
        }

        /// <summary>
        /// Creates the handler on first use and then reuses it, so the same delegate can later be
        /// removed with -=.
        /// </summary>
        internal void SubscribeSelectionChanged(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            CheckedComboBoxEdit e = checkedComboBoxEdit;
            EventHandler y = this.SelectionChangedHandler;
            
            if (y == null)
            {
                y = this.SelectionChangedHandler = new EventHandler(this.OnSelectionChanged);
            }

            e.EditValueChanged += y;
        }

        internal void OnSelectionChanged(object sender, EventArgs eventArgs)
        {
            this.Owner.SaveFilterState();
        }

        /// <summary>
        /// Same lazy caching as SubscribeSelectionChanged, here for check buttons.
        /// </summary>
        internal void SubscribeButtonChanged(CheckButton checkButton)
        {
            CheckButton e = checkButton;
            EventHandler y = this.ButtonChangedHandler;
            
            if (y == null)
            {
                y = this.ButtonChangedHandler = new EventHandler(this.OnButtonChanged);
            }

            e.CheckedChanged += y;
        }

        internal void OnButtonChanged(object sender, EventArgs eventArgs)
        {
            this.Owner.SaveFilterState();
        }
    }

    /// <summary>
    /// MatchesHotKey pairs with CreateHotKeyBinding, which sets UniqueKey from FileName.
    /// string.Equals is ordinal and case-sensitive.
    /// </summary>
    internal sealed class RowContext
    {
        public FilterItem rowItem;

        internal bool MatchesHotKey(HotKeyBinding hotKeyBinding)
        {
            return string.Equals(hotKeyBinding.UniqueKey, this.rowItem.FileName);
        }
    }

    internal sealed class MouseContext
    {
        public MouseEventArgs MouseEventArgs;

        /// <summary>
        /// Rectangle.Contains excludes the right and bottom edges, so a point exactly on those
        /// edges is not over the tile.
        /// </summary>
        internal bool IsMouseOverTile(TileItemElementViewInfo elementViewInfo)
        {
            var tileItem = elementViewInfo.Bounds;
            return tileItem.Contains(this.MouseEventArgs.Location);
        }
    }

    internal sealed class TileToolTipHitTester
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs ToolTipEventArgs;

        /// <summary>
        /// Same test as MouseContext, but it uses the tooltip's ControlMousePosition instead of a
        /// mouse event location.
        /// </summary>
        internal bool IsToolTipOverTile(TileItemElementViewInfo elementViewInfo)
        {
            Rectangle bounds = elementViewInfo.Bounds;
            return bounds.Contains(this.ToolTipEventArgs.ControlMousePosition);
        }
    }

    internal sealed partial class SelectionFilter2
    {
        public FamilyBrowserControl Owner;

        public (CheckedComboBoxEdit checkedComboBoxEdit, Predicate<FilterItem> filterPredicate,
            Func<FilterItem, string> valueSelector)[] selectionsData;

        /// <summary>
        /// Each call re-splits the combo box text, so filtering n items parses it n times. The
        /// match is exact, case-sensitive equality against the trimmed values.
        /// </summary>
        internal bool MatchesSelection(FilterItem item)
        {
            return FamilyBrowserControl.GetCheckedItemValues(this.Owner.LibraryCheckedComboBoxEdit).Contains(item.LibraryName);
        }
    }

    /// <summary>
    /// The static fields hold delegates created lazily over the single Instance, and the instance
    /// methods are their bodies. Several methods share a body, for example three that return
    /// IsFavorite.
    /// </summary>
    internal sealed class CachedDelegates
    {
        public static Action<GridColumn> ColumnVisibilityAction;

        public static Predicate<FilterItem> ItemFilterPredicate;

        public static Func<FilterItem, bool> ItemMatchFunc;

        public static Action<CheckedComboBoxEdit> ComboSelectionAction;

        public static Func<CheckButton, bool> ButtonMatchFunc;

        public static Func<CheckButton, bool> ButtonEnabledFunc;

        public static Func<FilterItem, bool> ItemSelectableFunc;

        public static Func<FilterItem, string> ItemNameFunc;

        public static Func<FilterItem, bool> ItemVisibleFunc;

        public static Func<FilterItem, HotKeyBinding> ItemHotKeyFunc;

        public static Func<string, string> ValueNormalizeFunc;

        public static Func<FilterItem, string> ItemCategoryFunc;

        public static Func<FilterItem, string> ItemKeyFunc;

        public static Func<FilterItem, string> ItemTitleFunc;

        public static Func<FilterItem, string> ItemPathFunc;

        public static Func<string, bool> TextPredicate;

        public static Func<string, string> IdentityFunc;

        public static Func<FilterItem, string> PrimarySortSelector;

        public static Func<FilterItem, string> ItemDescriptionFunc;

        public static Func<FilterItem, string> ItemTooltipFunc;

        public static Func<FilterItem, bool> ItemAvailableFunc;

        public static readonly CachedDelegates Instance = new CachedDelegates();

        internal void ApplyColumnVisibility(GridColumn column)
        {
            // The flag value comes from ResourceData.
            column.OptionsColumn.ShowInCustomizationForm = ResourceData.ReadInt32(100388) != 0;
        }

        internal bool IsItemVisible(FilterItem item)
        {
            return TextTools.IsSimplePath(item.FamilyFile);
        }

        internal bool IsSelectableItem(FilterItem item)
        {
            return item.IsFavorite;
        }

        internal void AppendDelimiter(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            checkedComboBoxEdit.Properties.SeparatorChar = (char)ResourceData.ReadInt32(100392);
        }

        internal bool IsButtonEnabled(CheckButton checkButton)
        {
            return checkButton.Checked;
        }

        internal bool IsButtonSelected(CheckButton checkButton)
        {
            return checkButton.Checked;
        }

        internal bool IsRemovableItem(FilterItem item)
        {
            return item.IsFavorite;
        }

        internal string GetItemText(FilterItem item)
        {
            return item.FileName;
        }

        /// <summary>
        /// Encodes the emptiness of Hotkey as 1 or 0 and compares it with a ResourceData value, so
        /// which items count as hidden depends on that entry.
        /// </summary>
        internal bool IsHiddenItem(FilterItem item)
        {
            return (StringExtensions.IsNullOrEmpty(item.Hotkey) ? 1 : 0) == ResourceData.ReadInt32(100396);
        }

        /// <summary>
        /// Each call returns a new binding keyed by FileName, which RowContext.MatchesHotKey
        /// compares against.
        /// </summary>
        internal HotKeyBinding CreateHotKeyBinding(FilterItem item)
        {
            HotKeyBinding hotKeyBinding = new HotKeyBinding();
            hotKeyBinding.UniqueKey = item.FileName;
            hotKeyBinding.HotKey = item.Hotkey;
            return hotKeyBinding;
        }

        /// <summary>
        /// Only Trim is applied; case is kept, so values differing only in case stay distinct.
        /// </summary>
        internal string NormalizeValue(string value)
        {
            return value.Trim();
        }

        internal string GetItemName(FilterItem item)
        {
            return item.LibraryName;
        }

        internal string GetItemCategory(FilterItem item)
        {
            return item.CategoryId;
        }

        internal string GetItemKey(FilterItem item)
        {
            return item.SubCategoryId;
        }

        internal string GetItemTitle(FilterItem item)
        {
            return item.Manufacturer;
        }

        /// <summary>
        /// Same 1/0 comparison against a ResourceData value as IsHiddenItem, applied to any string.
        /// </summary>
        internal bool HasText(string text)
        {
            return (StringExtensions.IsNullOrEmpty(text) ? 1 : 0) == ResourceData.ReadInt32(100400);
        }

        internal string IdentityValue(string text)
        {
            return text;
        }

        internal string GetItemPath(FilterItem item)
        {
            return item.CategoryId;
        }

        internal string GetItemLabel(FilterItem item)
        {
            return item.Family;
        }

        internal string GetItemDescription(FilterItem item)
        {
            return item.TypeDisplay;
        }

        internal bool IsAvailableItem(FilterItem item)
        {
            return item.IsFavorite;
        }
    }
}
