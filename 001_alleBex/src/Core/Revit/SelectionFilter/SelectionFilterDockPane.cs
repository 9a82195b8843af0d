/*
 * Hosts the list of selection filters in a grid inside a dockable pane and runs, edits, imports,
 * exports and deletes them. Filters are loaded from a local file and a network folder into one
 * binding list. Cell edits and list changes write the non-network filters back through
 * SaveRememberedData. Running a filter, creating or modifying one, and resetting the view are not
 * done in the click handlers. They are handed to RevitEventDispatcher.GlobalEvent.Subscribe as
 * callbacks, and the handler returns at once. A shared static stopwatch, driven by
 * SelectionFilter.PhaseChanged, times each run for the info bar.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.SelectionFilter.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DialogResult = System.Windows.Forms.DialogResult;
using ElementId = Autodesk.Revit.DB.ElementId;
using View = Autodesk.Revit.DB.View;

namespace alleBex.Core.Revit.SelectionFilter
{
    internal sealed partial class SelectionFilterDockPane : DockablePanelBase
    {
        /// <summary>
        /// Shared by all panes. SelectionFilter_PhaseChanged starts and stops it, and
        /// SelectionFilterRunAction reads its elapsed time into the info bar hint.
        /// </summary>
        private static Stopwatch Stopwatch { get; }
        public SelectionFilterDockPane() : base() {

            // The designer controls must exist before any of the wiring below touches them.
            InitializeComponent();
            FilterList = new BindingList<SelectionFilter>();

            // draw action menu for actions button

            BarManager actionsBarManager = new BarManager(components);

            // A second bar manager, separate from ToolBarManager, holds only the action items for
            // the drop-down. It is created on components, so Dispose releases it.
            actionsBarManager.Form = this;

            Dictionary<SelectionFilterAction, string> actions = SelectionFilterActionText;

            // One menu item is made per action text, except Unknown. Each one goes to
            // ManageButtonItemClick, which finds the action again by matching captions, so the
            // action texts must be unique.
            actions.Where(pair => pair.Key != SelectionFilterAction.Unknown)
                   .ToArray()
                   .ForEach(pair =>
                   {
                       new BarButtonItem(actionsBarManager, pair.Value).ItemClick += this.ManageButtonItemClick;
                   });

            // The popup takes every item of actionsBarManager, which at this point are only the
            // action items just created.
            PopupMenu actionsMenu = new PopupMenu(actionsBarManager);
            actionsMenu.AddItems(actionsBarManager.Items.ToArray());
            SelectionFilterActionsButton.DropDownControl = actionsMenu;

            MainMenuBar.CanDockStyle = BarCanDockStyle.Top;

            ModifyButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143585;
            ModifyButtonItem.ItemClick += ModifyButton_ItemClick;
            ExportButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142899;
            ExportButtonItem.ItemClick += ExportButton_ItemClick;
            ImportButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143430;
            ImportButtonItem.ItemClick += ImportButton_ItemClick;
            // The resource hint serves as a format string, and its {0} placeholder receives the
            // colorizer command name.
            ResetViewButtonItem.Hint = String.Format(ResetViewButtonItem.Hint, new ColorizerCommand().CommandName);
            ResetViewButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143991;
            ResetViewButtonItem.ItemClick += ResetViewButton_ItemClick;
            InfoBarStaticItem.Caption = "";

            SelectionFilterGridControl.EmbeddedNavigator.ButtonClick += SelectionFilterGridControl_EmbeddedNavigatorButtonClick;
            // FilterList is a BindingList, so adds, removes and ResetItem calls on it show up in
            // the grid without rebinding.
            SelectionFilterGridControl.DataSource = FilterList;

            // bind grid columns to filter data

            GridColumnHelpers.ToColumnBinder<SelectionFilter>(SelectionFilterGridView, null, false, null, false, false)
                .MapColumnExpression<String>(NameGridColumn, filter => filter.Name, null, true, false, false, false, null, null, null)
                .MapColumnExpression<String>(GroupGridColumn, filter => filter.Group, null, true, false, false, false, null, null, null)
                .MapColumnExpression<String>(SubGroupGridColumn, filter => filter.SubGroup, null, true, false, false, false, null, null, null)
                .MapColumnExpression<Boolean>(IsNetworkGridColumn, filter => filter.IsNetworkFilter, null, true, false, false, false, null, null, null)
                .MapColumnAccessors<Int32>(OrderGridColumn, filter => filter.GetUserData().Order, (filter, order) => filter.GetUserData().Order = order, null, null, false, false, false, false, null, null, null)
                .MapColumnAccessors<DateTime>(LastUsedGridColumn, filter => filter.GetUserData().LastUsed, null, null, null, true, false, false, false, null, null, null)
                .MapColumnAccessors<String>(HotKeyGridColumn, filter => filter.GetUserData().HotKey, (filter, hotKey) => filter.GetUserData().HotKey = hotKey, null, null, false, false, false, false, null, null, null)
                .WithAfterDuplicate((duplicate, original) => duplicate.RegenerateId());

            // In the binding above, Order and HotKey get setters that write into the filter's user
            // data, so those two columns can be edited. LastUsed gets only a getter. A duplicated
            // row receives a new id so that it does not share the original's.
            LastUsedGridColumn.DisplayFormat.FormatType = FormatType.DateTime;
            OrderGridColumn.SortOrder = ColumnSortOrder.Ascending;
            SelectionFilterGridView.OptionsSelection.MultiSelect = true;
            SelectionFilterGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            SelectionFilterGridView.ValidatingEditor += SelectionFilterGridView_ValidatingEditor;
            SelectionFilterGridView.HiddenEditor += SelectionFilterGridView_HiddenEditor;
            SelectionFilterGridView.FocusedRowChanged += FilterGridView_FocusedRowChanged;
            // Double-clicking a row does the same as clicking the actions button.
            SelectionFilterGridView.DoubleClick += SelectionFilterActionsButton_Click;
            SelectionFilterActionsButton.Click += SelectionFilterActionsButton_Click;
            SelectionFilterGridView.RowCellStyle += SelectionFilterGridView_RowCellStyle;
            ControlExtensions.ApplyBarSettings(ToolBarManager);

            // Filters are loaded before the button is drawn, because the button's state depends on
            // which row has focus, and rows exist only after loading.
            RetrieveValuesFromRememberedData();
            DrawActionButtonSetDefaultAction();

            // Column widths are fitted after the data is loaded so that they fit the real content.
            SelectionFilterGridView.BestFitColumns();

            // This is a static event. It drives the shared stopwatch for every pane.
            SelectionFilter.PhaseChanged += SelectionFilter_PhaseChanged;
        }

        /// <summary>
        /// The grid's data source. It holds local and network filters together, and network ones
        /// are told apart by IsNetworkFilter.
        /// </summary>
        private BindingList<SelectionFilter> FilterList { get; }
        /// <summary>
        /// A snapshot array, so callers can filter or save it while the list changes.
        /// </summary>
        public SelectionFilter[] AllFilters => FilterList.ToArray();
        internal static Dictionary<SelectionFilterAction, string> SelectionFilterActionText { get; }
        /// <summary>
        /// Static, so it holds across panes. When a filter has no fixed action, the button runs
        /// this action.
        /// </summary>
        internal static SelectionFilterAction LastUsedNonDefaultAction { get; private set; }
        public override Boolean IsEnabled => true;
        /// <summary>
        /// Opens the settings dialog with the hot key column and the reset button caption, and
        /// always disposes it, even if showing it throws.
        /// </summary>
        public override void RefreshContent()
        {
            Forms.SelectionFilterSettings form = new Forms.SelectionFilterSettings(HotKeyGridColumn, ResetViewButtonItem.Caption);

            try
            {
                ControlExtensions.InitializeForm(form, new DefaultStreamFactory(), false);
                DialogResult result = form.ShowDialog(DocumentProvider.MainWindow);
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
        /// <summary>
        /// Sets the button from the focused filter. A filter with Unknown action shows the last
        /// used non-default action as a split button, and clicking it runs that action. A filter
        /// with a fixed action shows that action's text in parentheses with no arrow. With no
        /// focused row the button is disabled. Passing false keeps this silent when the list is
        /// empty.
        /// </summary>
        private void DrawActionButtonSetDefaultAction()
        {
            // try to retrieve selected filter

            if (TryGetSelectedFilter(out var selectedFilter, false))
            {
                // set action button based on selected filter

                if (selectedFilter.Action == SelectionFilterAction.Unknown)
                {
                    SelectionFilterActionsButton.Text = SelectionFilterActionText[LastUsedNonDefaultAction];
                    SelectionFilterActionsButton.DropDownArrowStyle = DropDownArrowStyle.SplitButton;
                    SelectionFilterActionsButton.ActAsDropDown = false;
                }
                else
                {
                    SelectionFilterActionsButton.Text = String.Concat("(", SelectionFilterActionText[selectedFilter.Action], ")");
                    SelectionFilterActionsButton.DropDownArrowStyle = DropDownArrowStyle.Hide;
                    SelectionFilterActionsButton.ActAsDropDown = false;
                }

                // modify action button state (enabled/disabled)

                SelectionFilterActionsButton.Enabled = true;
            }
            else
            {
                SelectionFilterActionsButton.Text = Properties.Resources.SelectAFilter;

                SelectionFilterActionsButton.Enabled = false;
            }
        }
        private void FilterGridView_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e)
        {
            // Draw Action Button

            DrawActionButtonSetDefaultAction();
        }
        /// <summary>
        /// Saves each time a cell editor closes, so every committed cell edit is written at once.
        /// </summary>
        private void SelectionFilterGridView_HiddenEditor(Object sender, EventArgs e)
        {
            SaveRememberedData();
        }
        /// <summary>
        /// The button text is the key for Unknown-action filters. For example, after the user picks
        /// an action from the menu, the button reads that action's text. IsActionButtonText then
        /// matches it and the action runs. If no text matches, for instance while the placeholder
        /// text is shown, the drop-down opens instead.
        /// </summary>
        private void SelectionFilterActionsButton_Click(Object sender, EventArgs e)
        {
            if (!TryGetSelectedFilter(out var selectedFilter)) return;

            SelectionFilterAction selectedAction = selectedFilter.Action;

            if (selectedAction == SelectionFilterAction.Unknown)
            {
                selectedAction = SelectionFilterActionText.Where(IsActionButtonText)
                                                          .Select(x =>
                                                          {
                                                              return x.Key;
                                                          })
                                                          .DefaultIfEmpty(SelectionFilterAction.Unknown)
                                                          .FirstOrDefault();
            }

            if (selectedAction != SelectionFilterAction.Unknown)
            {
                SelectionFilterRunAction(selectedFilter, selectedAction);
            }
            else
                SelectionFilterActionsButton.ShowDropDown();
        }
        /// <summary>
        /// The clicked caption is mapped back to its action. That action runs, becomes the button's
        /// default for Unknown-action filters, and the button is redrawn.
        /// </summary>
        private void ManageButtonItemClick(Object sender, ItemClickEventArgs e)
        {
            BarButtonItem button = e.Item as BarButtonItem;

            if (button is null) return;

            if (!TryGetSelectedFilter(out var filter)) return;

            var tuple = SelectionFilterActionText.FirstOrDefault(x => String.Equals(x.Value, button.Caption));

            {
                var item = tuple.Key;

                SelectionFilterRunAction(filter, item);

                LastUsedNonDefaultAction = item;

                DrawActionButtonSetDefaultAction();
            }
        }
        /// <summary>
        /// Maps the filter's phases onto the stopwatch. First restarts it, Second stops it, Third
        /// resumes it and Fourth stops it again. So the elapsed time leaves out the gap between
        /// Second and Third. For example, 2 s, then a 1 s gap, then 3 s shows 5 s. Other phases use
        /// ActionHolder.Callback, and a null callback does nothing.
        /// </summary>
        private static void SelectionFilter_PhaseChanged(SelectionFilter filter, Phase2 phase)
        {
            Action actionToRequest;

            switch (phase)
            {
                case Phase2.First:
                    actionToRequest = Stopwatch.Restart;
                    break;
                case Phase2.Second:
                    actionToRequest = Stopwatch.Stop;
                    break;
                case Phase2.Third:
                    actionToRequest = Stopwatch.Start;
                    break;
                case Phase2.Fourth:
                    actionToRequest = Stopwatch.Stop;
                    break;
                default:
                    actionToRequest = ActionHolder.Callback;
                    break;
            }

            // exit on unhandled action

            Action requireAction = actionToRequest;

            if (requireAction is null) return;

            requireAction();
        }
        /// <summary>
        /// The action name is the subscription key. The filter is applied inside the callback, with
        /// RefreshGrid passed so it can refresh the grid. Then the selected-element count goes into
        /// the info caption, and the elapsed time plus the filter's display name go into the hint.
        /// The hint is also logged when a logger instance exists.
        /// </summary>
        private void SelectionFilterRunAction(SelectionFilter filter, SelectionFilterAction action)
        {
            RevitEventDispatcher.GlobalEvent.Subscribe(action.ToString(), () =>
            {
                Int32 count = filter.ApplyFilter(action, RefreshGrid);

                InfoBarStaticItem.Caption = String.Format(Properties.Resources.ElementsSelectedFormat, (Object)count);
                InfoBarStaticItem.Hint = String.Concat(ControlExtensions.FormatElapsed(Stopwatch), " - ", filter.GetDisplayName());

                Logger2 logger = Logger2.Instance;

                if (logger is null) return;

                logger.LogDebug(String.Concat("Selection filter applied: ", InfoBarStaticItem.Hint));
            });
        }
        /// <summary>
        /// Takes the focused row and refreshes its state before the caller uses it. The error
        /// dialog appears only when showMessage is true and no row has focus.
        /// </summary>
        private Boolean TryGetSelectedFilter(out SelectionFilter filter, Boolean showMessage = true)
        {
            filter = SelectionFilterGridView.GetFocusedRowAs<SelectionFilter>();

            filter?.UpdateStateByRefresh();

            if (filter is null && showMessage)
            {
                Dialogs.ShowError(Properties.Resources.NoSelectionFilterSelected, StringHolder.Text);
            }

            return filter != null;
        }
        /// <summary>
        /// Reloads the row values into the view and gives focus back to the grid.
        /// </summary>
        internal void RefreshGrid()
        {
            SelectionFilterGridView.RefreshData();

            Boolean focused = SelectionFilterGridView.Focus();
        }
        /// <summary>
        /// Redraws the button first, since the edit or removal may have changed the focused filter.
        /// Then it drops user-data entries whose FilterId matches no filter in the list, and saves
        /// only the non-network filters to the local file. Any failure in this block shows an error
        /// instead of throwing.
        /// </summary>
        private void SaveRememberedData()
        {
            DrawActionButtonSetDefaultAction();

            try
            {
                var data = SelectionFilterStorage.GetRememberedData();

                data.UserData = data.UserData.Where(HasMatchingFilter).ToArray();

                LibraryDataFactory.Save(AllFilters.Where(filter => !filter.IsNetworkFilter).ToArray(), SelectionFilterStorage.FiltersFilePath);
            }
            catch
            {
                Dialogs.ShowError(Properties.Resources.SaveSelectionFiltersFailed, StringHolder.Text);
            }
        }
        /// <summary>
        /// The list is cleared first, so a repeat call does not duplicate entries. The local file
        /// is loaded, then the network folder, and a null result counts as empty. If loading fails,
        /// the error dialog shows the exception message, and any filters added before the failure
        /// stay in the list.
        /// </summary>
        private void RetrieveValuesFromRememberedData()
        {
            FilterList.Clear();

            try
            {
                FilterList.AddRange(LoadFilterArray(SelectionFilterStorage.FiltersFilePath, false) ?? Array.Empty<SelectionFilter>());
                FilterList.AddRange(LoadFilterArray(SelectionFilterStorage.GetRememberedData().NetworkFolder, true) ?? Array.Empty<SelectionFilter>());
            }
            catch (Exception ex)
            {
                Dialogs.ShowError(String.Concat(Properties.Resources.LoadSelectionFiltersFailed, "\r\n\r\n", ex.Message), StringHolder.Text);
            }
        }
        /// <summary>
        /// Only hot key edits are checked. An empty value passes, which lets the user clear a hot
        /// key. A value equal to the reserved hot key, compared ordinally and so case-sensitively,
        /// is rejected. The error text names the column, the key and the reset button.
        /// </summary>
        private void SelectionFilterGridView_ValidatingEditor(Object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (SelectionFilterGridView.FocusedColumn != HotKeyGridColumn) return;

            var pressedKey = e.Value as String;

            if (pressedKey is null || StringExtensions.IsNullOrEmpty(pressedKey)) return;

            // hot key validator

            if (String.Equals(pressedKey, SelectionFilterStorage.GetRememberedData().ReservedHotKey, StringComparison.Ordinal))
            {
                e.ErrorText = String.Format(Properties.Resources.HotKeyReservedFormat, HotKeyGridColumn.GetCaption(), pressedKey, ResetViewButtonItem.Caption);

                e.Valid = false;
            }
        }
        /// <summary>
        /// Append and Remove are both marked handled, so the grid does not add or delete the row
        /// itself. Append defers the creation dialog through the dispatcher. Remove refuses network
        /// filters, asks for confirmation, then removes the filter and saves.
        /// </summary>
        private void SelectionFilterGridControl_EmbeddedNavigatorButtonClick(Object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                e.Handled = true;
                RevitEventDispatcher.GlobalEvent.Subscribe(e.Button.ButtonType.ToString(), OnCreateNew);
            }

            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                e.Handled = true;

                SelectionFilter filter;

                if (!TryGetSelectedFilter(out filter)) return;

                if (filter.IsNetworkFilter)
                {
                    Dialogs.ShowError(Properties.Resources.NetworkFilterCannotBeDeleted, StringHolder.Text);
                    return;
                }

                if (!Dialogs.Confirm(String.Format(Properties.Resources.ConfirmDeleteSelectionFilter, filter.Name), StringHolder.Text)) return;

                FilterList.Remove(filter);
                SaveRememberedData();
            }
        }
        /// <summary>
        /// Whether the command key is held is read at click time, before the work is deferred, and
        /// the callback captures it. The callback reveals hidden elements in the active view. If
        /// the key was held, it also applies the colorizer, using the active view's id or the
        /// cached id when there is no active view, but only if that id is valid.
        /// </summary>
        private void ResetViewButton_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Boolean runColorizer = ControlExtensions.IsCommandKeyHeld(DocumentProvider.UIDocument);

            RevitEventDispatcher.GlobalEvent.Subscribe(ResetViewButtonItem.Caption, () =>
            {
                RevitExtensions2.RevealHiddenElements(DocumentProvider.UIDocument.ActiveView, null, true, false);

                if (!runColorizer) return;

                View view = DocumentProvider.ActiveView;
                ElementId colorizerId = view is null ? ElementIdCache.Cache : view.Id;

                if (colorizerId != null && RevitExtensions2.IsValid(colorizerId))
                {
                    ApplyColorizerCommand.ApplyColorizer(DocumentProvider.Document, colorizerId);
                }
            });
        }
        /// <summary>
        /// Falls back to the stream factory's help URL when the designer has no default help link.
        /// </summary>
        private static void InitializeDesigner(SelectionFilterDesigner form)
        {
            Stream icon = new DefaultStreamFactory().DefaultIconStream;
            String helpUrl = SelectionFilterDesigner.DefaultHelpLink ?? new DefaultStreamFactory().HelpUrl;

            ControlExtensions.InitializeForm(form, icon, helpUrl, false);
        }
        /// <summary>
        /// Imported filters get fresh ids so they do not clash with filters already listed. User
        /// data keyed by their old ids will not match them.
        /// </summary>
        private void ImportButton_ItemClick(Object sender, ItemClickEventArgs e)
        {
            var filterToImport = SelectionFilterApplication.LoadFilters(ImportButtonItem.Caption);
            FilterList.AddRange(filterToImport.Apply(filter => filter.RegenerateId()));

            SaveRememberedData();
        }
        /// <summary>
        /// Draws the names of network filters in the secondary colour so they stand apart from
        /// local, editable ones.
        /// </summary>
        private void SelectionFilterGridView_RowCellStyle(Object sender, RowCellStyleEventArgs e)
        {
            var selectionFilter = SelectionFilterGridView.GetRow(e.RowHandle) as SelectionFilter;
            if (selectionFilter is null) return;

            if (e.Column == NameGridColumn)
            {
                if (selectionFilter.IsNetworkFilter)
                    e.Appearance.ForeColor = ControlExtensions.SecondaryColor;
            }
        }
        #region Private Helper Methods
        private Boolean IsActionButtonText(KeyValuePair<SelectionFilterAction, string> tuple)
        {
            return String.Equals(tuple.Value, SelectionFilterActionsButton.Text);
        }
        /// <summary>
        /// Keeps a user-data entry only while some listed filter has the same Id.
        /// </summary>
        private Boolean HasMatchingFilter(SelectionFilterUserData userData) => FilterList.Any(filter => String.Equals(filter.Id, userData.FilterId));
        #endregion
        /// <summary>
        /// For a file, this returns whatever the library loader yields. For a folder, every *.xml
        /// file directly inside it is loaded, flattened and marked as network. A missing folder
        /// returns an empty array, and shows an error only when a non-empty path was given.
        /// </summary>
        internal static SelectionFilter[] LoadFilterArray(String path, Boolean isDirectory)
        {
            if (!isDirectory) return LibraryDataFactory.Load<SelectionFilter[]>(path, true, true);

            // exit if the folder is missing

            if (!Directory.Exists(path))
            {
                if (!StringExtensions.IsNullOrEmpty(path))
                {
                    Dialogs.ShowError(String.Format(Properties.Resources.SelectionFilterFolderNotFound, DocumentProvider.ApplicationName, path), StringHolder.Text);
                }

                return Array.Empty<SelectionFilter>();
            }

            // import library

            return Directory.GetFiles(path, "*.xml")
                            .Select(file => LibraryDataFactory.Load<SelectionFilter[]>(file, true, true))
                            .SelectMany(filters => filters)
                            .Apply(filter => filter.IsNetworkFilter = true)
                            .ToArray();
        }
        /// <summary>
        /// Opens the designer with no filter. Only on OK is the result added and saved, and the
        /// form is always disposed.
        /// </summary>
        private void OnCreateNew()
        {
            SelectionFilterDesigner form = new SelectionFilterDesigner(null, null, true, null, false, false);

            try
            {
                // set form content

                InitializeDesigner(form);

                if (form.ShowDialog(DocumentProvider.MainWindow) != DialogResult.OK) return;

                // update grid

                FilterList.Add(form.CurrentFilter);

                SaveRememberedData();
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
        /// <summary>
        /// The marshall captures the pane and the focused filter, so the dispatcher can open the
        /// designer later without this handler's context.
        /// </summary>
        private void ModifyButton_ItemClick(Object sender, ItemClickEventArgs e)
        {
            var manageFilterFormMarshall = new ManageFilterFormMarshall();
            manageFilterFormMarshall.SelectionFilterDockPane = this;

            if (!TryGetSelectedFilter(out manageFilterFormMarshall.filter)) return;

            RevitEventDispatcher.GlobalEvent.Subscribe(ModifyButtonItem.Caption, manageFilterFormMarshall.ModifyButtonItem_ItemClick);
        }
        private void ExportButton_ItemClick(Object sender, ItemClickEventArgs e)
        {

            // Export uses all selected rows, which the multi-select settings allow, not just the
            // focused one.
            var selectedFilter = ControlExtensions.GetDataRows<SelectionFilter>(SelectionFilterGridView);

            if (EnumerableExtensions.IsNullOrEmpty(selectedFilter))
            {
                Dialogs.ShowError(Properties.Resources.NoSelectionFiltersSelected, StringHolder.Text);
                return;
            }

            SelectionFilterApplication.SaveFilters(selectedFilter, ExportButtonItem.Caption);

        }
        /// <summary>
        /// components owns ToolBarManager and the actions bar manager, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Carries the filter and pane into the deferred modify callback.
        /// </summary>
        private class ManageFilterFormMarshall {
            public SelectionFilter filter;
            public SelectionFilterDockPane SelectionFilterDockPane;
            public void ModifyButtonItem_ItemClick()
            {
                var form = new SelectionFilterDesigner(filter, null, true, null, false, false);

                try
                {
                    InitializeDesigner(form);

                    // show form

                    if (form.ShowDialog(DocumentProvider.MainWindow) == DialogResult.OK)
                    {
                        // The index is taken before the filter is replaced, because afterwards the
                        // old instance can no longer be found in the list.
                        Int32 index = SelectionFilterDockPane.FilterList.IndexOf(filter);

                        filter = form.CurrentFilter;

                        // Resets the last-used time on the edited filter.
                        filter.GetUserData().LastUsed = DateTime.MinValue;

                        SelectionFilterDockPane.FilterList[index] = filter;
                        // Tells the grid that this row changed, so the replaced instance is
                        // redrawn.
                        SelectionFilterDockPane.FilterList.ResetItem(index);
                    }

                    // Saves on OK and on cancel alike, which also redraws the button.
                    SelectionFilterDockPane.SaveRememberedData();
                }
                finally
                {
                    if (form != null)
                    {
                        form.Dispose();
                    }
                }
            }
        }
    }
}
