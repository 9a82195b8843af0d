/*
 * Implements a Revit dock pane that runs an export data profile and shows the matching elements
 * and their parameter values in a read-only grid. The user picks a profile, and can optionally
 * override its selection filter or selection scope. GetData then resolves the profile, collects
 * the elements and their values, and binds the result to the grid. While collecting, it records
 * each element's id and whether it is linked in the static ElementInfoMap, keyed by UniqueId. The
 * grid's row styling, Find Elements, Copy IDs and the compare data source all turn the selected
 * rows back into host element ids through that map. The toolbar and refresh actions are not run
 * directly; each is handed to EventBuilder.Instance.Subscribe under the button's caption or text.
 */
#region Imports

using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace alleBex.Core.Revit.Reporting
{
    internal sealed class FindElementsDockPaneControl : DockPaneBase
    {
        #region Private Fields

        /// <summary>
        /// Owns BarManager and ToolTipController, which are both constructed with it, so disposing
        /// it in Dispose releases them too.
        /// </summary>
        private IContainer components;
        private ComboBoxEdit ProfilesComboBoxEdit;
        private GridControl DataGridControl;
        private GridView DataGridView;
        private SimpleButton RefreshProfilesButton;
        private CheckEdit OverrideSelectionFilterCheckEdit;
        private CheckEdit OverrideScopeCheckEdit;
        private SelectionFilterButtonEdit OverrideSelectionFilterEdit;
        private GroupControl ProfileGroupControl;
        private PanelControl ResultsPanelControl;
        private StandaloneBarDockControl ResultsStandaloneBarDockControl;
        private BarManager BarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem RefreshDataBarButtonItem;
        private BarButtonItem FindElementsBarButtonItem;
        private BarButtonItem CopyIdsBarButtonItem;
        private BarButtonItem DataInfoBarButtonItem;
        private DevExpress.XtraBars.Bar ResultsBar;
        private LookUpEdit OverrideScopeLookUpEdit;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private LogoGraphic LogoGraphic;
        /// <summary>
        /// Times one GetData run: reset and started at its start, stopped in its finally block, and
        /// formatted into the data info hint.
        /// </summary>
        private Stopwatch Stopwatch { get; }

        #endregion

        #region Private Static Properties

        /// <summary>
        /// Static, so every instance of the pane shares one map. GetData clears it and then fills
        /// it once per collected element. A second element with the same UniqueId makes Add throw
        /// inside GetData's try block, which ends that run with the error message.
        /// </summary>
        private static Dictionary<string, (ElementId ElementId, bool IsLinked)>
            ElementInfoMap { get; } =
                new Dictionary<string, (ElementId ElementId, bool IsLinked)>();

        /// <summary>
        /// Holds display text for the three scopes, used both to fill the scope lookup editor and
        /// to describe the profile's effective scope in the data info hint.
        /// </summary>
        private static Dictionary<SelectionScope, string> SelectionScopeLookup { get; } =
            new Dictionary<SelectionScope, string>
            {
                {
                    SelectionScope.View,
                    "Use View as SelectionScope for finding elements"
                },
                {
                    SelectionScope.Model,
                    "Search Entire Model for elements only on active View / Sheet. Grid and Level elements are searched on all views / model."
                },
                {
                    SelectionScope.Project,
                    "Search all elements in active document"
                }
            };

        #endregion

        #region Public Construtors

        public FindElementsDockPaneControl()
        {
            Stopwatch = new Stopwatch();
            InitializeComponent();

            using (var form = new ValidatableForm())
            {
                // The temporary form is created only so its default tooltip settings can be copied
                // onto this pane's controller, and it is disposed right after.
                ReflectionExtensions.CopyProperties(form.DefaultToolTipController, ToolTipController);
            }

            // Runs after InitializeComponent, because the controls must exist before the shared
            // tooltip controller can be assigned to them.
            this.GetAllControls(true)
                .OfType<BaseControl>()
                .Apply(c => c.ToolTipController = ToolTipController);

            RefreshProfilesButton.ImageOptions.Image = ResourceImages.ResourceImage143749;
            // The designer tooltip is a format template: {0} becomes the profile group caption and
            // {1} the data profiles configuration title.
            RefreshProfilesButton.ToolTip = string.Format(RefreshProfilesButton.ToolTip,
                ProfileGroupControl.Text, new Integration.Forms.DataProfilesConfigurationResources().Title);

            // Both the checkbox and its editor show the editor's tooltip, so hovering either one
            // explains the override.
            new BaseControl[]
            {
                OverrideSelectionFilterCheckEdit,
                OverrideSelectionFilterEdit
            }.Apply(c => ControlExtensions.ShowToolTip(c, ToolTipController,
                OverrideSelectionFilterEdit, new[] { ProfileGroupControl.Text }));

            new BaseControl[]
            {
                OverrideScopeCheckEdit,
                OverrideScopeLookUpEdit
            }.Apply(c => ControlExtensions.ShowToolTip(c, ToolTipController,
                OverrideScopeLookUpEdit, new[] { ProfileGroupControl.Text }));

            RefreshDataBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143749;
            RefreshDataBarButtonItem.Hint = string.Format(RefreshDataBarButtonItem.Hint,
                ProfileGroupControl.Text);

            FindElementsBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143152;
            FindElementsBarButtonItem.Hint = string.Format(AppStrings.FindElementsHint,
                DocumentProvider.SelectByIdCaption);

            CopyIdsBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142609;
            DataInfoBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143413;

            // The grid only displays results; edits, added rows and deleted rows are all turned
            // off.
            DataGridView.OptionsBehavior.Editable = false;
            DataGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            DataGridView.OptionsBehavior.ReadOnly = true;

            // Until data is loaded, the grid is bound to a placeholder source and shows a single
            // Message column whose caption carries the prompt.
            DataGridControl.DataSource = ObjectValueSlot.CachedObjectValue;

            DataGridView.Columns.AddVisible("Message",
                string.Format(AppStrings.SelectProfileAndRefresh, ProfileGroupControl.Text));

            DataGridView.RowCellStyle += (sender, e) =>
            {
                // Reads the ID column, which GetData hides, and looks the row up in
                // ElementInfoMap. Rows without a string ID, such as placeholder message rows, or
                // rows not found in the map keep their default colours.
                var uniqueId =
                    DataGridView.GetRowCellValue(e.RowHandle, AppStrings.ID) as string;

                if (uniqueId == null) return;

                if (ElementInfoMap.TryGetValue(uniqueId, out var result) && result.IsLinked)
                {
                    e.Appearance.BackColor = ControlExtensions.LinkedElementBackColor;
                }
            };

            // populate Selection Filter Scope ComboBox
            ControlExtensions.BindLookUpItems<SelectionScope>(
                OverrideScopeLookUpEdit.Properties,
                SelectionScopeLookup, null, string.Empty);
            // Project is the default scope, and it only takes effect once the scope checkbox is
            // ticked.
            OverrideScopeLookUpEdit.EditValue = SelectionScope.Project;

            // Pairs the checkbox with the editor it governs. The same pairing is used for the
            // selection filter override below.
            ControlExtensions.BindCheckEditToControl(OverrideScopeCheckEdit,
                OverrideScopeLookUpEdit);

            // The filter editor's text cannot be typed into, so its value comes from the editor's
            // button.
            OverrideSelectionFilterEdit.RepositoryItem.ReadOnly = true;

            ControlExtensions.BindCheckEditToControl(OverrideSelectionFilterCheckEdit,
                OverrideSelectionFilterEdit);

            ControlExtensions.ConfigureBarManager(BarManager);
        }

        #endregion

        #region Public Overrides

        public override bool IsAvailable => true;

        public override void OnShowing()
        {
            var eventBuilder = EventBuilder.Instance;
            // Formatting with "{0}" only turns the title into the string used as the subscription
            // name.
            var eventName = string.Format("{0}", new Integration.Forms.DataProfilesConfigurationResources().Title);

            eventBuilder.Subscribe(eventName,
                () => RevitConfigurationExtensions
                    .ShowConfigurationForm<DataProfilesConfigurationData>(
                        DocumentProvider.Document));
        }

        #endregion

        #region Event Handlers

        private void RefreshProfilesButton_Click(object sender, EventArgs e)
        {
            // Reloading profile names goes through EventBuilder rather than running inline in the
            // click handler. The bar item handlers below follow the same pattern.
            EventBuilder.Instance.Subscribe(RefreshProfilesButton.Text, GetProfiles);
        }

        private void RefreshDataBarButtonItem_ItemClick(object sender,
            ItemClickEventArgs e)
        {
            EventBuilder.Instance.Subscribe(RefreshDataBarButtonItem.Caption, GetData);
        }

        private void FindElementsBarButtonItem_ItemClick(object sender,
            ItemClickEventArgs e)
        {
            EventBuilder.Instance.Subscribe(FindElementsBarButtonItem.Caption,
                SelectRevitElementsInProfile);
        }

        private void CopyIdsBarButtonItem_ItemClick(object sender,
            ItemClickEventArgs e)
        {
            EventBuilder.Instance.Subscribe(CopyIdsBarButtonItem.Caption,
                CopySelectedProfileElementIds);
        }

        private void DataInfoBarButtonItem_ItemClick(object sender,
            ItemClickEventArgs e)
        {
            // Shows the hint that GetData last built, which holds the time, documents, view,
            // profile, scope, elapsed time and filter text.
            Dialogs.ShowNotice(DataInfoBarButtonItem.Hint, DataInfoBarButtonItem.Caption);
        }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Maps the selected grid rows to host element ids through ElementInfoMap. Example: if the
        /// selected rows are host element A and linked element B, the result is {A.Id} and the
        /// linked flag is set. Linked ids are dropped because they belong to another document. Ids
        /// missing from the map turn into (null, false) before the IsValid filter.
        /// </summary>
        private HashSet<ElementId> GetElementsSelectedInProfile(
            bool showMessageOnLinkedElementsSelected)
        {
            var hasLinkedElementsSelected = false;

            var elementIds = DataGridView.GetSelectedRows()
                .Select(i => DataGridView.GetRowCellValue(i, AppStrings.ID)?.ToString())
                .ExceptNull()
                .Select(value => ElementInfoMap.GetValueOrDefault(value, (null, false)))
                .Apply(r => hasLinkedElementsSelected |= r.IsLinked)
                .Where(r => !r.IsLinked && r.ElementId.IsValid())
                .Select(r => r.ElementId)
                .ToHashSet();

            // The flag is read only after ToHashSet has run the whole chain, so every selected row
            // has been counted.
            if (showMessageOnLinkedElementsSelected &&
                hasLinkedElementsSelected)
            {
                Dialogs.ShowError(AppStrings.LinkedElementsCannotBeSelected, string.Empty);
            }

            return elementIds;
        }

        /// <summary>
        /// Selects the chosen elements in the active view. For any that are not there, it can copy
        /// their ids and open Revit's Select by ID command.
        /// </summary>
        private void SelectRevitElementsInProfile()
        {
            var elementIds = GetElementsSelectedInProfile(true);

            if (elementIds == null || elementIds.Count <= 0) return;

            var activeView = DocumentProvider.ActiveView;

            // Keeps only the non-type elements that the collector finds for the active view.
            // Example: 5 chosen ids of which 3 are in the view gives 3 here.
            var elementsInView = new FilteredElementCollector(activeView.Document,
                    activeView.Id)
                .WhereElementIsNotElementType()
                .ToElementIds()
                .Intersect(elementIds)
                .ToArray();

            if (elementsInView.Any())
            {
                // Clearing first makes the result replace the existing selection instead of adding
                // to it. ShowElements then brings the elements into view before they are selected.
                DocumentProvider.UIDocument.Selection.ClearSelection();
                DocumentProvider.UIDocument.ShowElements(elementsInView);
                DocumentProvider.UIDocument.Selection.SetElementIds(elementsInView);
            }

            // In the 5-and-3 example, this asks whether to handle the 2 missing ids. On confirm,
            // those 2 ids are put on the clipboard comma-separated, a message reports the count,
            // and the Select by ID command is posted to the reactivated Revit window.
            if (elementsInView.Length < elementIds.Count)
            {
                if (Dialogs.Confirm(AppStrings.ElementsNotFoundInActiveView,
                        AppStrings.FindElementsTitle))
                {
                    var missingIds = elementIds.Except(elementsInView).ToArray();

                    CopyElementIdsToClipboard(missingIds);

                    MessageDialogs.ShowSuppressibleMessage(null,
                        ProductInfo.API.ProductName,
                        string.Format(AppStrings.ElementIdsCopiedToClipboard,
                            missingIds.Length),
                        AppStrings.FindElementsTitle, null, null, true,
                        MessageDialogs.DialogIcon.Information);

                    DocumentProvider.ActivateRevitWindow();
                    DocumentProvider.UIApplication.PostCommand(
                        Autodesk.Revit.UI.RevitCommandId.LookupPostableCommand(
                            Autodesk.Revit.UI.PostableCommand.SelectById));
                }
            }
        }

        /// <summary>
        /// Loads the chosen profile's elements into the grid and rebuilds the data info hint. It is
        /// used only through the Refresh Data button.
        /// </summary>
        private void GetData()
        {
            Stopwatch.Reset();
            Stopwatch.Start();

            Document doc = DocumentProvider.Document;
            DataProfileDefinition dpd;

            try
            {
                dpd = Integration.API.GetProfileDefinition(doc,
                    ProfilesComboBoxEdit.Text, ProfileDirection.Export);
            }
            catch (Exception ex)
            {
                // If the profile cannot be resolved, the method returns before the grid or the map
                // is touched, so the previous results stay visible.
                Dialogs.ShowError(ex.Message, ProductInfo.API.ProductName);
                return;
            }

            if (OverrideSelectionFilterCheckEdit.Checked)
            {
                var sf = OverrideSelectionFilterEdit.EditValue
                    as SelectionFilter.SelectionFilter;

                // A ticked override with a missing or empty filter aborts the whole refresh
                // instead of silently falling back to the profile's own filter.
                if (sf != null && !sf.IsEmpty)
                {
                    dpd.UpdateSelectionFilter(sf);
                }
                else
                {
                    Dialogs.ShowError(
                        string.Format(AppStrings.AppMessageBoxElementsNotFoundInSelectionFilter,
                            OverrideSelectionFilterCheckEdit.Text),
                        string.Empty);

                    return;
                }
            }

            if (OverrideScopeCheckEdit.Checked)
            {
                // The scope override changes the resolved definition, so the hint later reports
                // this scope through dpd.SelectionScope.
                dpd.UpdateSelectionScope(
                    (SelectionScope)OverrideScopeLookUpEdit.EditValue);
            }

            // While the search runs, the grid shows the placeholder source and a "searching"
            // Message column.
            DataGridView.Columns.Clear();
            DataGridControl.DataSource = ObjectValueSlot.CachedObjectValue;

            GridColumnHelpers.ToColumnBinder<object>(DataGridView, null, true, null,
                    false, false)
                .ConfigureGridView()
                .ShowDuplicateButtons()
                .WithCompareDataSource(_ => GetElementsSelectedInProfile(false)
                    .ToElements(DocumentProvider.Document)
                    .ToArray())
                .AttachDataTableButton();

            DataGridView.Columns.AddVisible("Message", AppStrings.SearchingForElements);

            var linkNames = "";
            var selectionFilterText = "";

            try
            {
                // Cleared before collecting, so row colours and id lookups never use entries from
                // an earlier run.
                ElementInfoMap.Clear();

                var elements = Integration.API.GetProfileElements(dpd, doc,
                    out var selectionFilter);

                DataTable data = new ProfileDataTable(
                    Integration.API.CollectParameterValues(dpd, elements,
                        (index, count, element, values, columns) =>
                        {
                            // Called for each collected element. Records its id and whether its
                            // document is linked, so that grid rows can later be traced back by
                            // UniqueId.
                            ElementInfoMap.Add(element.UniqueId,
                                (element.Id, element.Document.IsLinked));

                            return true;
                        }),
                    dpd.Name, false, doc, dpd.Name);

                selectionFilterText = selectionFilter.ToSuperToolTipText();

                var linkInstances = dpd.SelectionFilter.GetLinkInstances(doc,
                    ViewHolder.CurrentView);

                if (linkInstances != null && linkInstances.Length > 0)
                {
                    // The empty leading item makes the joined text start on a new line. Example:
                    // links A and B give "\r\nA\r\nB". With no links the text stays empty and the
                    // hint shows None.
                    linkNames = linkInstances
                        .Select(link => link.GetLinkDocument().Title)
                        .PrependItem("")
                        .JoinWith("\r\n");
                }

                DataGridView.Columns.Clear();
                DataGridControl.DataSource = data;
                DataGridView.PopulateColumns();

                // The ID column is needed only for map lookups, so it is hidden. If the table has
                // no ID column, the grid instead shows a "no elements found" message column.
                var parameterIDColumn = DataGridView.Columns.FirstOrDefault(c =>
                    string.Equals(c.FieldName, AppStrings.ID));

                if (parameterIDColumn != null)
                {
                    parameterIDColumn.Visible = false;
                }
                else
                {
                    DataGridView.Columns.AddVisible("Message",
                        AppStrings.NoElementsFound);
                }
            }
            catch (Exception e)
            {
                // On any failure during collection the grid keeps only an error message column.
                // Because it sits outside this try block, the hint below is still rebuilt.
                Dialogs.ShowError(e.Message, ProductInfo.API.ProductName);
                DataGridView.Columns.Clear();
                DataGridView.Columns.AddVisible("Message",
                    AppStrings.ErrorHasOccurred);
            }
            finally
            {
                Stopwatch.Stop();
            }

            // Built after every run that reached collection, whether it succeeded or failed. The
            // override filter's caption is added in parentheses only when that checkbox is ticked.
            DataInfoBarButtonItem.Hint = string.Concat(
                string.Format(AppStrings.DataInfo,
                    DateTime.Now,
                    doc.Title,
                    StringExtensions.DefaultIfEmpty(linkNames, AppStrings.None),
                    DocumentProvider.UIDocument.ActiveView.Name,
                    ProfileGroupControl.Text,
                    dpd.Name,
                    OverrideSelectionFilterCheckEdit.Checked
                        ? " (" + OverrideSelectionFilterCheckEdit.Text + ")"
                        : "",
                    SelectionScopeLookup[dpd.SelectionScope]),
                "\r\n",
                ControlExtensions.FormatElapsed(Stopwatch),
                "\r\n",
                selectionFilterText);
        }

        private void GetProfiles()
        {
            var profiles =
                DataProfilesConfigurationData.GetProfileNames(
                    DocumentProvider.Document, ProfileDirection.Export,
                    "", string.Empty);

            // Stops if the combo box no longer exists. Otherwise the update is marshalled onto the
            // control's thread with Control.Invoke.
            if (ProfilesComboBoxEdit is not { } cb) return;

            cb.Invoke(new Action(() =>
            {
                var readdValue = ProfilesComboBoxEdit.Text;

                ProfilesComboBoxEdit.Properties.BeginUpdate();
                // The text is blanked before the items are replaced. It is restored afterwards
                // only if the previously chosen name is in the new list; otherwise it stays empty.
                ProfilesComboBoxEdit.Text = "";
                ProfilesComboBoxEdit.Properties.Items.Clear();
                ProfilesComboBoxEdit.Properties.Items.AddRange(profiles);
                ProfilesComboBoxEdit.Properties.EndUpdate();

                if (profiles.Contains(readdValue))
                {
                    ProfilesComboBoxEdit.Text = readdValue;
                }
            }));
        }

        private void CopySelectedProfileElementIds()
        {
            // Passing true means selected linked rows trigger the error message. Only host element
            // ids are copied, and nothing is copied when none remain.
            var elementIds = GetElementsSelectedInProfile(true);

            if (elementIds != null && elementIds.Count > 0)
            {
                CopyElementIdsToClipboard(elementIds);

                Dialogs.ShowNotice(
                    string.Format(AppStrings.AppMessageBoxCopyElementIdsToClipboard,
                        elementIds.Count),
                    string.Empty);
            }
        }

        #endregion

        #region Private Static Methods

        private static void CopyElementIdsToClipboard(
            IEnumerable<ElementId> elementIds)
        {
            // The ids are joined with commas, which is the same text the missing-ids path in
            // SelectRevitElementsInProfile puts on the clipboard.
            Clipboard.SetText(elementIds.Combine(","));
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The four toolbar items get Ids 0 to 3, with MaxItemId 4, and ResultsBar
        /// is docked standalone into the dock control inside the results panel, above the grid.
        /// Each BeginInit and SuspendLayout is matched by an EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FindElementsDockPaneControl));
            ProfilesComboBoxEdit = new ComboBoxEdit();
            DataGridControl = new GridControl();
            DataGridView = new GridView();
            RefreshProfilesButton = new SimpleButton();
            OverrideSelectionFilterCheckEdit = new CheckEdit();
            OverrideScopeCheckEdit = new CheckEdit();
            OverrideSelectionFilterEdit = new SelectionFilterButtonEdit();
            ProfileGroupControl = new GroupControl();
            OverrideScopeLookUpEdit = new LookUpEdit();
            BarManager = new BarManager(components);
            ResultsBar = new DevExpress.XtraBars.Bar();
            RefreshDataBarButtonItem = new BarButtonItem();
            FindElementsBarButtonItem = new BarButtonItem();
            CopyIdsBarButtonItem = new BarButtonItem();
            DataInfoBarButtonItem = new BarButtonItem();
            ResultsStandaloneBarDockControl = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ResultsPanelControl = new PanelControl();
            LogoGraphic = new LogoGraphic();
            ToolTipController = new DevExpress.Utils.ToolTipController(components);
            ((ISupportInitialize)ProfilesComboBoxEdit.Properties).BeginInit();
            ((ISupportInitialize)DataGridControl).BeginInit();
            ((ISupportInitialize)DataGridView).BeginInit();
            ((ISupportInitialize)OverrideSelectionFilterCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)OverrideScopeCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)OverrideSelectionFilterEdit.RepositoryItem).BeginInit();
            ((ISupportInitialize)ProfileGroupControl).BeginInit();
            ProfileGroupControl.SuspendLayout();
            ((ISupportInitialize)OverrideScopeLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)BarManager).BeginInit();
            ((ISupportInitialize)ResultsPanelControl).BeginInit();
            ResultsPanelControl.SuspendLayout();
            SuspendLayout();
            // 
            // ProfilesComboBoxEdit
            // 
            resources.ApplyResources(ProfilesComboBoxEdit, "ProfilesComboBoxEdit");
            ProfilesComboBoxEdit.Name = "ProfilesComboBoxEdit";
            ProfilesComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("ProfilesComboBoxEdit.Properties.Buttons"))
            });
            ProfilesComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // DataGridControl
            // 
            resources.ApplyResources(DataGridControl, "DataGridControl");
            DataGridControl.MainView = DataGridView;
            DataGridControl.Name = "DataGridControl";
            DataGridControl.ViewCollection.AddRange(new BaseView[]
            {
                DataGridView
            });
            // 
            // DataGridView
            // 
            DataGridView.GridControl = DataGridControl;
            DataGridView.Name = "DataGridView";
            DataGridView.OptionsView.ShowGroupPanel = false;
            // 
            // RefreshProfilesButton
            // 
            resources.ApplyResources(RefreshProfilesButton, "RefreshProfilesButton");
            RefreshProfilesButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            RefreshProfilesButton.Name = "RefreshProfilesButton";
            RefreshProfilesButton.Click += RefreshProfilesButton_Click;
            // 
            // OverrideSelectionFilterCheckEdit
            // 
            resources.ApplyResources(OverrideSelectionFilterCheckEdit, "OverrideSelectionFilterCheckEdit");
            OverrideSelectionFilterCheckEdit.Name = "OverrideSelectionFilterCheckEdit";
            OverrideSelectionFilterCheckEdit.Properties.AutoWidth = true;
            OverrideSelectionFilterCheckEdit.Properties.Caption =
                resources.GetString("OverrideSelectionFilterCheckEdit.Properties.Caption");
            // 
            // OverrideScopeCheckEdit
            // 
            resources.ApplyResources(OverrideScopeCheckEdit, "OverrideScopeCheckEdit");
            OverrideScopeCheckEdit.Name = "OverrideScopeCheckEdit";
            OverrideScopeCheckEdit.Properties.AutoWidth = true;
            OverrideScopeCheckEdit.Properties.Caption =
                resources.GetString("OverrideScopeCheckEdit.Properties.Caption");
            // 
            // OverrideSelectionFilterEdit
            // 
            resources.ApplyResources(OverrideSelectionFilterEdit, "OverrideSelectionFilterEdit");
            OverrideSelectionFilterEdit.Name = "OverrideSelectionFilterEdit";
            OverrideSelectionFilterEdit.RepositoryItem.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton()
            });
            OverrideSelectionFilterEdit.RepositoryItem.ExportMode = ExportMode.DisplayText;
            OverrideSelectionFilterEdit.RepositoryItem.Tag = StreamResources.Stream;
            // 
            // ProfileGroupControl
            // 
            resources.ApplyResources(ProfileGroupControl, "ProfileGroupControl");
            ProfileGroupControl.Controls.Add(OverrideScopeLookUpEdit);
            ProfileGroupControl.Controls.Add(ProfilesComboBoxEdit);
            ProfileGroupControl.Controls.Add(RefreshProfilesButton);
            ProfileGroupControl.Controls.Add(OverrideSelectionFilterEdit);
            ProfileGroupControl.Controls.Add(OverrideSelectionFilterCheckEdit);
            ProfileGroupControl.Controls.Add(OverrideScopeCheckEdit);
            ProfileGroupControl.Name = "ProfileGroupControl";
            // 
            // OverrideScopeLookUpEdit
            // 
            resources.ApplyResources(OverrideScopeLookUpEdit, "OverrideScopeLookUpEdit");
            OverrideScopeLookUpEdit.MenuManager = BarManager;
            OverrideScopeLookUpEdit.Name = "OverrideScopeLookUpEdit";
            OverrideScopeLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("OverrideScopeLookUpEdit.Properties.Buttons"))
            });
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
            {
                ResultsBar
            });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.DockControls.Add(ResultsStandaloneBarDockControl);
            BarManager.Form = this;
            BarManager.Items.AddRange(new BarItem[]
            {
                RefreshDataBarButtonItem,
                FindElementsBarButtonItem,
                CopyIdsBarButtonItem,
                DataInfoBarButtonItem
            });
            BarManager.MaxItemId = 4;
            // 
            // ResultsBar
            // 
            ResultsBar.BarName = "ResultsBar";
            ResultsBar.DockCol = 0;
            ResultsBar.DockRow = 0;
            ResultsBar.DockStyle = BarDockStyle.Standalone;
            ResultsBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(RefreshDataBarButtonItem),
                new LinkPersistInfo(FindElementsBarButtonItem),
                new LinkPersistInfo(CopyIdsBarButtonItem),
                new LinkPersistInfo(DataInfoBarButtonItem)
            });
            ResultsBar.StandaloneBarDockControl = ResultsStandaloneBarDockControl;
            resources.ApplyResources(ResultsBar, "ResultsBar");
            // 
            // RefreshDataBarButtonItem
            // 
            resources.ApplyResources(RefreshDataBarButtonItem, "RefreshDataBarButtonItem");
            RefreshDataBarButtonItem.Id = 0;
            RefreshDataBarButtonItem.Name = "RefreshDataBarButtonItem";
            RefreshDataBarButtonItem.ItemClick += RefreshDataBarButtonItem_ItemClick;
            // 
            // FindElementsBarButtonItem
            // 
            resources.ApplyResources(FindElementsBarButtonItem, "FindElementsBarButtonItem");
            FindElementsBarButtonItem.Id = 1;
            FindElementsBarButtonItem.Name = "FindElementsBarButtonItem";
            FindElementsBarButtonItem.ItemClick += FindElementsBarButtonItem_ItemClick;
            // 
            // CopyIdsBarButtonItem
            // 
            resources.ApplyResources(CopyIdsBarButtonItem, "CopyIdsBarButtonItem");
            CopyIdsBarButtonItem.Id = 2;
            CopyIdsBarButtonItem.Name = "CopyIdsBarButtonItem";
            CopyIdsBarButtonItem.ItemClick += CopyIdsBarButtonItem_ItemClick;
            // 
            // DataInfoBarButtonItem
            // 
            resources.ApplyResources(DataInfoBarButtonItem, "DataInfoBarButtonItem");
            DataInfoBarButtonItem.Id = 3;
            DataInfoBarButtonItem.Name = "DataInfoBarButtonItem";
            DataInfoBarButtonItem.ItemClick += DataInfoBarButtonItem_ItemClick;
            // 
            // ResultsStandaloneBarDockControl
            // 
            resources.ApplyResources(ResultsStandaloneBarDockControl, "ResultsStandaloneBarDockControl");
            ResultsStandaloneBarDockControl.CausesValidation = false;
            ResultsStandaloneBarDockControl.Manager = BarManager;
            ResultsStandaloneBarDockControl.Name = "ResultsStandaloneBarDockControl";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = BarManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = BarManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = BarManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = BarManager;
            // 
            // ResultsPanelControl
            // 
            resources.ApplyResources(ResultsPanelControl, "ResultsPanelControl");
            ResultsPanelControl.Controls.Add(ResultsStandaloneBarDockControl);
            ResultsPanelControl.Controls.Add(DataGridControl);
            ResultsPanelControl.Name = "ResultsPanelControl";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(LogoGraphic, "LogoGraphic");
            LogoGraphic.Name = "LogoGraphic";
            // 
            // FindElementsDockPaneControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(LogoGraphic);
            Controls.Add(ResultsPanelControl);
            Controls.Add(ProfileGroupControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FindElementsDockPaneControl";
            ((ISupportInitialize)ProfilesComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)DataGridControl).EndInit();
            ((ISupportInitialize)DataGridView).EndInit();
            ((ISupportInitialize)OverrideSelectionFilterCheckEdit.Properties).EndInit();
            ((ISupportInitialize)OverrideScopeCheckEdit.Properties).EndInit();
            ((ISupportInitialize)OverrideSelectionFilterEdit.RepositoryItem).EndInit();
            ((ISupportInitialize)ProfileGroupControl).EndInit();
            ProfileGroupControl.ResumeLayout(false);
            ProfileGroupControl.PerformLayout();
            ((ISupportInitialize)OverrideScopeLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)BarManager).EndInit();
            ((ISupportInitialize)ResultsPanelControl).EndInit();
            ResultsPanelControl.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

}
