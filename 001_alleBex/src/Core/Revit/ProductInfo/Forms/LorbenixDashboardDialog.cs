/*
 * Links the open Revit model to a project on an external service and runs a synchronization with
 * it. The constructor fills in the Revit project details and sets up the editors, and the Shown
 * handler then computes location counts and sync warnings. The Configuration property carries the
 * dialog's state: setting it loads the project, the last-sync time, the counts and the checked
 * profiles into controls. Getting it builds a new ProjectConfigurationData from those same
 * controls, so the last-updated label's Tag and the count editors' values act as the form's stored
 * state. The refresh button validates, asks for confirmation, runs the chosen implementations
 * under a progress dialog and optionally syncs materials profiles. It then stamps the time, calls
 * SaveToRevit and recomputes the warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.LorbenixApi;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.ProductInfo.Properties;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Hosts read and write Configuration through IConfigurationProvider, and the host must assign
    /// SaveToRevit, because a successful sync invokes it.
    /// </summary>
    internal sealed class LorbenixDashboardDialog : ValidatableForm, IConfigurationProvider<ProjectConfigurationData>, IRevitAddInForm
    {
        public LorbenixDashboardDialog()
        {
            InitializeComponent();
            LorbenixProjectInfoButton.Text = Strings.SelectProject;
            // The warning label's final text is its designer text followed by the refresh button's
            // caption.
            LorbenixProjectSyncRequiredLabelControl.Text = string.Concat(LorbenixProjectSyncRequiredLabelControl.Text, LorbenixRefreshButton.Text);
            // Reads the active document at construction, so an open document is required before
            // the dialog is created.
            ProjectInfo revitProjectInfo = DocumentProvider.Document.ProjectInformation;
            // IfEmpty substitutes a placeholder when Revit has no project name or number.
            RevitProjectNameLabelControl.Text = StringExtensions.IfEmpty(revitProjectInfo.Name, Strings.NotAvailable);
            RevitProjectNumberLabelControl.Text = StringExtensions.IfEmpty(revitProjectInfo.Number, Strings.NoProjectNumber);
            // These five editors show counts, so all of them get a numeric display format.
            new TextEdit[] { LocationsLorbenixTotalTextEdit, LocationsRevitTotalTextEdit, LocationsMappedTextEdit, MaterialsElementCountTextEdit, MaterialsElementCountPreviousTextEdit }
                .ForEach(textEdit => textEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric);
            MaterialsProfilesCheckedComboBoxEdit.Properties.SeparatorChar = (char)DimensionTable.GetInt32(21320);
            MaterialsElementCountPreviousLabelControl.Text = string.Concat(MaterialsElementCountPreviousLabelControl.Text, MaterialsElementCountLabelControl.Text);
            var dataProfiles = new Integration.Forms.DataProfilesConfigurationResources();
            MaterialsProfilesGroupControl.Text = dataProfiles.Title;
            MaterialsDataProfilesButton.Text = dataProfiles.Title;
            // The batch size is restored from per-user settings, and SaveMruBatchSizeSetting
            // writes it back.
            MaterialsBatchSizeSpinEdit.Value = GlobalUserSettingsDataBase.Get().MaterialsBatchSizeMru;
            new BaseControl[] { MaterialsBatchSizeLabelControl, MaterialsBatchSizeSpinEdit }.ForEach(LinkToMaterialsBatchSize);
            LocationsManagerButton.Text = new LocationBreakdownCommand().CommandName;
            // Runs the check-changed logic of both check edits once, so it applies to their
            // initial state.
            new CheckEdit[] { MaterialsCheckEdit, LocationsCheckEdit }.ForEach(ControlExtensions.InvokeCheckChanged);

            // Events
            MaterialsDataProfilesButton.Click += MaterialsDataProfilesButton_Click;
            // Counts and warnings are computed when the form is shown, not in the constructor,
            // which lets Configuration be assigned between construction and display.
            Shown += LorbenixDashboardDialog_Shown;
        }

        /// <summary>
        /// Id and name of the linked project. It is replaced as a whole, never mutated, and an
        /// empty Id means no project is linked.
        /// </summary>
        private LorbenixProjectDialog.CurrentLorbenixProjectInfo CurrentLorbenixProject { get; set; }

        /// <summary>
        /// Warnings are collected only when a project is linked and Configuration.LastUpdated is
        /// not MinValue, meaning at least one sync has happened. The label is visible exactly when
        /// one or more warnings exist, and its tooltip joins them with a separator. For example, a
        /// project that was never synced produces no warnings and a hidden label.
        /// </summary>
        private void UpdateSyncWarnings()
        {
            var warnings = new List<string>();

            if (!StringExtensions.IsEmpty(CurrentLorbenixProject.Id))
            {
                if (Configuration.LastUpdated != DateTime.MinValue)
                {
                    if (RetryHelper.TryExecute(() => Reporting.API.GetLastUpdated(DocumentProvider.Document, new MaterialsTableBuilder().GetDisplayName()), null, null, DimensionTable.GetInt32(20916), DimensionTable.GetInt32(20920)))
                        warnings.Add(string.Format(Strings.MaterialsDataOutdatedFormat, new IHaveLorbenixMaterials().Title, new MaterialsTableBuilder().GetDisplayName()));
                    // Reads the mapped count that UpdateLocationCounts stores, so that method has
                    // to run first; the unboxing expects an int EditValue.
                    if ((int)LocationsMappedTextEdit.EditValue == 0)
                        warnings.Add(Strings.UnmappedLocations);
                }
            }

            LorbenixProjectSyncRequiredLabelControl.Visible = warnings.Any();
            LorbenixProjectSyncRequiredLabelControl.ToolTip = warnings.JoinWith(ResourceStrings.Get(3454));
        }

        /// <summary>
        /// Only a change of project id has an effect. Picking the same project again leaves every
        /// value untouched.
        /// </summary>
        private void LorbenixProjectInfoButton_Click(object sender, EventArgs e)
        {
            if (LorbenixProjectDialog.SelectProject(this, Title, CurrentLorbenixProject, out var selectedProject))
            {
                if (CurrentLorbenixProject.Id != selectedProject.Id)
                {
                    CurrentLorbenixProject = selectedProject;
                    LorbenixProjectNameLabelControl.Text = CurrentLorbenixProject.Name;
                    // Resetting to MinValue marks the new project as never synchronized, which
                    // also suppresses warnings until its first sync.
                    SetLastUpdated(DateTime.MinValue);
                    MaterialsElementCountTextEdit.EditValue = 0;
                    MaterialsElementCountPreviousTextEdit.EditValue = 0;
                    UpdateSyncWarnings();
                }
            }
        }

        private void MaterialsDataProfilesButton_Click(object sender, EventArgs e)
        {
            RevitConfigurationExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(DocumentProvider.Document);
            // Passes the names checked before the configuration form opened so they can be checked
            // again in the rebuilt list.
            LoadMaterialsProfiles(ControlExtensions.GetCheckedItemTexts(MaterialsProfilesCheckedComboBoxEdit.Properties).ToArray());
        }

        private void LocationsManagerButton_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            // Runs the location breakdown command in place with an empty message, then recounts,
            // since the command can change location data.
            new LocationBreakdownCommand().Execute(null, ref message, ElementSetHolder.Set);
            UpdateLocationCounts();
        }

        /// <summary>
        /// Produces three counts: the service table's rows, the family instances in the model, and
        /// those instances whose location parameter holds a non-empty value.
        /// </summary>
        private void UpdateLocationCounts()
        {
            ParameterElement parameter = RevitExtensions2.FindParameterByName(DocumentProvider.Document, ResourceStrings.Get(96934));
            // A missing parameter gives InvalidElementId, which forces the mapped count to 0
            // below.
            ElementId parameterId = parameter == null ? ElementId.InvalidElementId : parameter.Id;

            // When every retry fails, the service total shows 0 instead of surfacing an error.
            LocationsLorbenixTotalTextEdit.EditValue = RetryHelper.TryExecute(() => Reporting.API.GetTable(DocumentProvider.Document, new MaterialsTableBuilder().GetDisplayName(), out _).Rows.Count, out int lorbenixTotal, null, null, DimensionTable.GetInt32(20936), DimensionTable.GetInt32(20940)) ? lorbenixTotal : 0;
            LocationsRevitTotalTextEdit.EditValue = FamilyLocation.GetFamilyInstances(DocumentProvider.Document, ElementFilterHolder2.Filter).Count();
            // Both rules must hold: the parameter has a value, and that value is not the empty
            // string. An instance holding "" is therefore not counted as mapped.
            LocationsMappedTextEdit.EditValue = !RevitExtensions2.IsValid(parameterId)
                ? 0
                : FamilyLocation.GetFamilyInstances(DocumentProvider.Document,
                    new LogicalAndFilter(
                        new ElementParameterFilter(ParameterFilterRuleFactory.CreateHasValueParameterRule(parameterId)),
                        new ElementParameterFilter(RevitExtensions2.CreateParameterFilterRule(parameterId, RevitExtensions2.FilterOperator.NotEquals, ""))))
                    .Count();
        }

        /// <summary>
        /// The Tag keeps the raw DateTime that the Configuration getter casts back, so the Tag must
        /// be set here (the Configuration setter does this) before Configuration is read. MinValue
        /// is the never-synchronized marker and selects the text that names the service.
        /// </summary>
        private void SetLastUpdated(DateTime lastUpdated)
        {
            LorbenixProjectLastUpdatedLabelControl.Tag = lastUpdated;
            string text;
            if (lastUpdated == DateTime.MinValue)
                text = string.Concat(Strings.NeverSynchronized, LorbenixProjects.ServiceName);
            else
                text = string.Format(ResourceStrings.Get(96957), Strings.LastSynchronized, lastUpdated);
            LorbenixProjectLastUpdatedLabelControl.Text = text;
        }

        /// <summary>
        /// Rebuilds the profile list from the document's export profiles and then re-checks the
        /// requested names.
        /// </summary>
        private void LoadMaterialsProfiles(string[] materialsProfileNames)
        {
            MaterialsProfilesCheckedComboBoxEdit.Properties.Items.Clear();
            var checkedItems = MaterialsProfilesCheckedComboBoxEdit.Properties.Items;
            object[] profileNames = DataProfilesConfigurationData.GetProfileNames(DocumentProvider.Document, ProfileDirection.Export, DataProfiles.AllProfiles);
            checkedItems.AddRange(profileNames);
            // The dropdown height follows the item count plus a margin, capped at a maximum row
            // count.
            MaterialsProfilesCheckedComboBoxEdit.Properties.DropDownRows = Math.Min(MaterialsProfilesCheckedComboBoxEdit.Properties.Items.Count + DimensionTable.GetInt32(20960), DimensionTable.GetInt32(20964));
            ControlExtensions.SetCheckedValues(MaterialsProfilesCheckedComboBoxEdit.Properties, materialsProfileNames, DimensionTable.GetInt32(20968) != 0);
            // Refreshes the editor's displayed value so its text matches the newly checked items.
            MaterialsProfilesCheckedComboBoxEdit.RefreshEditValue();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows an error and returns false. The
        /// order is: parameters loaded, project selected, project found on the service, model name
        /// matching, and then, only when materials are checked, at least one profile chosen with
        /// every profile valid.
        /// </summary>
        private bool ValidateSync()
        {
            if (!RevitExtensions2.HasLorbenixParameters(DocumentProvider.Document, DimensionTable.GetInt32(20972) != 0))
            {
                Dialogs.ShowError(Strings.ParametersNotLoaded, LorbenixRefreshButton.Text);
                return false;
            }

            if (StringExtensions.IsEmpty(CurrentLorbenixProject.Id))
            {
                Dialogs.ShowError(string.Concat(Strings.ProjectNotSelected, LorbenixInfoGroupControl.Text), string.Empty);
                return false;
            }

            if (!LorbenixProjects.TryRetrieve(CurrentLorbenixProject.Id, out Project _))
            {
                Dialogs.ShowError(string.Concat(Strings.ProjectNotFound, LorbenixInfoGroupControl.Text), string.Empty);
                return false;
            }

            if (this.GetActiveModelName() != Configuration.ActiveModelName)
            {
                Dialogs.ShowError(Strings.ModelMismatch, string.Empty);
                return false;
            }

            if (MaterialsCheckEdit.Checked)
            {
                string caption = string.Concat(MaterialsCheckEdit.Text, ResourceStrings.Get(44033), MaterialsProfilesGroupControl.Text);
                if (ControlExtensions.GetCheckedItemTexts(MaterialsProfilesCheckedComboBoxEdit.Properties).IsEmpty())
                {
                    Dialogs.ShowError(string.Concat(Strings.NoProfilesSelected, caption), MaterialsCheckEdit.Text);
                    return false;
                }

                // Every profile is validated before reporting, so a single error dialog lists all
                // invalid profiles together.
                var invalidProfiles = new List<string>();
                foreach (string profileName in ControlExtensions.GetCheckedItemTexts(MaterialsProfilesCheckedComboBoxEdit.Properties))
                {
                    if (!DataProfiles.TryValidate(DocumentProvider.Document, profileName, out string error))
                        invalidProfiles.Add(error);
                }

                if (invalidProfiles.Any())
                {
                    Dialogs.ShowError(string.Concat(caption, ResourceStrings.Get(2859), invalidProfiles.JoinWith(ResourceStrings.Get(3454))), MaterialsCheckEdit.Text);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The name of the model open in Revit, which the saved configuration must belong to.
        /// </summary>
        private string GetActiveModelName() => DocumentProvider.Document.Title;

        private void LorbenixRefreshButton_Click(object sender, EventArgs e)
        {
            if (!ValidateSync())
                return;

            // Location and Revit-location implementations are dropped when Locations is unchecked,
            // and all other implementations are kept. Sorting by Description fixes their order in
            // both the confirmation text and the progress run.
            ILorbenixImplementation[] implementations = ServiceRegistry.Current.GetServices<ILorbenixImplementation>()
                .Where(implementation => implementation is ILocationsImplementation ? LocationsCheckEdit.Checked : true)
                .Where(implementation => implementation is IRevitLocationsImplementation ? LocationsCheckEdit.Checked : true)
                .OrderBy(implementation => implementation.Description)
                .ToArray();

            // An empty implementation list is acceptable when materials are checked, since the
            // materials sync alone still has work to do.
            if (implementations.IsEmpty())
            {
                if (!MaterialsCheckEdit.Checked)
                {
                    Dialogs.ShowError(Strings.NothingSelected, LorbenixRefreshButton.Text);
                    return;
                }
            }

            // Prepending an empty item makes the joined list start with the separator. Items A and
            // B, for example, become separator A separator B after the target project name.
            if (!Dialogs.Confirm(string.Concat(Strings.SyncConfirmation, Strings.SyncConfirmationTarget, LorbenixProjectNameLabelControl.Text,
                    implementations.Select(implementation => string.Concat(implementation.Description, ResourceStrings.Get(168276), implementation.Name))
                        .Concat(MaterialsCheckEdit.Checked ? MaterialsCheckEdit.Text.Yield() : Enumerable.Empty<string>())
                        .PrependItem("")
                        .JoinWith(ResourceStrings.Get(69980))), string.Empty))
                return;

            Logger2.Instance.LogInfo(ResourceStrings.Get(96976));
            // Refreshes the project name from the service. If that fails, the error is logged and
            // the sync continues with the stored id and name.
            try
            {
                Project project = LorbenixProjects.Retrieve(CurrentLorbenixProject.Id);
                CurrentLorbenixProject = new LorbenixProjectDialog.CurrentLorbenixProjectInfo(project.projectId, project.projectName);
            }
            catch (Exception ex)
            {
                Logger2.Instance.LogError(ResourceStrings.Get(97001));
                Logger2.Instance.LogError(ex);
            }

            using (var progressDialog = new ProgressTrackerDialog())
            {
                // The progress maximum equals the number of implementations, and each one advances
                // the tracker once after building its table.
                ProgressDialogState state = progressDialog.SetOwner(this)
                    .SetTitle(string.Concat(Strings.SyncProgressTitle, ResourceStrings.Get(30005), LorbenixProjectNameLabelControl.Text))
                    .SetProgressValue(implementations.Length)
                    .Run(tracker =>
                    {
                        foreach (var implementation in implementations)
                        {
                            tracker.SetInfo(implementation.GetDisplayName());
                            implementation.BuildMaterialsTable(DocumentProvider.Document, CurrentLorbenixProject.Id);
                            tracker.Increment();
                        }
                    });

                // An error or a cancel ends the handler before the timestamp is set or SaveToRevit
                // runs.
                switch (state)
                {
                    case ProgressDialogState.Error:
                        Dialogs.ShowError(progressDialog.Error.Message, LorbenixInfoGroupControl.Text);
                        return;
                    case ProgressDialogState.Canceled:
                        return;
                }

                Telemetry.TrackEvent(string.Concat(LorbenixProjects.ServiceName, ResourceStrings.Get(97058)), DimensionTable.GetInt32(21012) != 0);
                UpdateLocationCounts();
                Logger2.Instance.LogInfo(ResourceStrings.Get(97087));

                // Reports true only when the materials sync touched at least one element.
                bool materialsUpdated = false;
                if (MaterialsCheckEdit.Checked)
                {
                    if (DataProfiles.TrySync(DocumentProvider.Document, ControlExtensions.GetCheckedItemTexts(MaterialsProfilesCheckedComboBoxEdit.Properties), out int elementCount, out string error, this))
                    {
                        // The old current count moves to previous before the new count is stored.
                        // For example, 80 then a sync of 95 gives previous 80 and current 95.
                        MaterialsElementCountPreviousTextEdit.EditValue = MaterialsElementCountTextEdit.EditValue;
                        MaterialsElementCountTextEdit.EditValue = elementCount;
                        materialsUpdated = elementCount > 0;
                    }
                    else
                    {
                        // A materials failure returns after the implementations have already run
                        // but before the timestamp and the save.
                        Dialogs.ShowError(error, MaterialsCheckEdit.Text);
                        return;
                    }
                }

                Telemetry.TrackEvent(string.Format(ResourceStrings.Get(97106), LorbenixProjects.ServiceName, materialsUpdated), DimensionTable.GetInt32(21024) != 0);
                // The timestamp is set before SaveToRevit so the saved configuration includes it,
                // and warnings are recomputed afterwards with a non-MinValue LastUpdated.
                SetLastUpdated(DateTime.Now);
                Logger2.Instance.LogInfo(ResourceStrings.Get(97159));
                SaveToRevit();
                UpdateSyncWarnings();
                Dialogs.ShowNotice(Strings.SyncCompleted, LorbenixInfoGroupControl.Text);
            }
        }

        /// <summary>
        /// Each get builds a new object from the controls. The casts require the label Tag to hold
        /// a DateTime and the count editors to hold ints.
        /// </summary>
        public ProjectConfigurationData Configuration
        {
            get => new()
            {
                ProjectId = CurrentLorbenixProject.Id,
                ProjectName = CurrentLorbenixProject.Name,
                LastUpdated = (DateTime)LorbenixProjectLastUpdatedLabelControl.Tag,
                SyncMaterials = MaterialsCheckEdit.Checked,
                MaterialsProfileNames = ControlExtensions.GetCheckedItemTexts(MaterialsProfilesCheckedComboBoxEdit.Properties).ToArray(),
                MaterialsLastSentCount = (int)MaterialsElementCountTextEdit.EditValue,
                MaterialsLastSentCountPrevious = (int)MaterialsElementCountPreviousTextEdit.EditValue,
                SyncLocations = LocationsCheckEdit.Checked
            };
            set
            {
                // Restores the controls from a saved configuration. Profiles are loaded last so
                // the restored names can be re-checked against the document's current export
                // profiles.
                CurrentLorbenixProject = new LorbenixProjectDialog.CurrentLorbenixProjectInfo(value.ProjectId, value.ProjectName);
                LorbenixProjectNameLabelControl.Text = StringExtensions.IfEmpty(value.ProjectName, Strings.NotAvailable);
                SetLastUpdated(value.LastUpdated);
                MaterialsCheckEdit.Checked = value.SyncMaterials;
                MaterialsElementCountTextEdit.EditValue = value.MaterialsLastSentCount;
                MaterialsElementCountPreviousTextEdit.EditValue = value.MaterialsLastSentCountPrevious;
                LocationsCheckEdit.Checked = value.SyncLocations;
                LoadMaterialsProfiles(value.MaterialsProfileNames);
            }
        }

        /// <summary>
        /// Title, help link and icon come from a new IHaveLorbenixUsageDashboard instance on every
        /// access.
        /// </summary>
        public string Title => new IHaveLorbenixUsageDashboard().Title;

        public string HelpLink => new IHaveLorbenixUsageDashboard().HelpLink;

        public System.IO.Stream IconResource => new IHaveLorbenixUsageDashboard().IconResource();

        /// <summary>
        /// Invoked after a successful sync to persist Configuration. The host supplies it.
        /// </summary>
        public Action SaveToRevit { get; set; }

        public void SaveMruBatchSizeSetting()
        {
            // The decimal spin value is truncated to int; its range of 1 to 1000 is set in
            // InitializeComponent.
            GlobalUserSettingsDataBase.Get().MaterialsBatchSizeMru = (int)MaterialsBatchSizeSpinEdit.Value;
        }

        private void LinkToMaterialsBatchSize(BaseControl control)
        {
            // Gives both the label and the spin edit the tooltip that belongs to the batch-size
            // editor.
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MaterialsBatchSizeSpinEdit, Array.Empty<string>());
        }

        private void LorbenixDashboardDialog_Shown(object sender, EventArgs e)
        {
            // Runs before UpdateSyncWarnings because the warnings read the mapped count computed
            // here.
            UpdateLocationCounts();
            UpdateSyncWarnings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer's component container, which can still be null.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout of two side-by-side halves: Revit and service project info on top, and
        /// below it materials and locations, each group in a 50/50 table panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorbenixDashboardDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ProjectInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ProjectInfoTablePanel = new DevExpress.Utils.Layout.TablePanel();
            this.RevitProjectInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.RevitProjectNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.RevitProjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LorbenixInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LorbenixProjectSyncRequiredLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LorbenixRefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.LorbenixProjectLastUpdatedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LorbenixProjectInfoButton = new DevExpress.XtraEditors.SimpleButton();
            this.LorbenixProjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LorbenixDataGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LorbenixDataTablePanel = new DevExpress.Utils.Layout.TablePanel();
            this.MaterialsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.MaterialsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.MaterialsDataProfilesButton = new DevExpress.XtraEditors.SimpleButton();
            this.MaterialsElementCountPreviousTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaterialsElementCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaterialsElementCountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaterialsElementCountPreviousLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaterialsProfilesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.MaterialsBatchSizeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.MaterialsProfilesCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.MaterialsBatchSizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LocationsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LocationsLorbenixTotalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LocationsLorbenixTotalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LocationsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.LocationsManagerButton = new DevExpress.XtraEditors.SimpleButton();
            this.LocationsMappedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LocationsRevitTotalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LocationsRevitTotalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LocationsMappedLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectInfoGroupControl)).BeginInit();
            this.ProjectInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectInfoTablePanel)).BeginInit();
            this.ProjectInfoTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RevitProjectInfoGroupControl)).BeginInit();
            this.RevitProjectInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixInfoGroupControl)).BeginInit();
            this.LorbenixInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixDataGroupControl)).BeginInit();
            this.LorbenixDataGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixDataTablePanel)).BeginInit();
            this.LorbenixDataTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsGroupControl)).BeginInit();
            this.MaterialsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsElementCountPreviousTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsElementCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsProfilesGroupControl)).BeginInit();
            this.MaterialsProfilesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsBatchSizeSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsProfilesCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsGroupControl)).BeginInit();
            this.LocationsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsLorbenixTotalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsMappedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsRevitTotalTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ImportFromFileButton.Visible = DimensionTable.GetInt32(21028) != 0;
            this.ConfigurationFormAction.RestoreDefaultButton.Visible = DimensionTable.GetInt32(21032) != 0;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ApplyButtonVisible = DimensionTable.GetInt32(21036) != 0;
            this.ConfigurationFormAction.LogoVisible = DimensionTable.GetInt32(21040) != 0;
            // 
            // ProjectInfoGroupControl
            // 
            resources.ApplyResources(this.ProjectInfoGroupControl, "ProjectInfoGroupControl");
            this.ProjectInfoGroupControl.Controls.Add(this.ProjectInfoTablePanel);
            this.ProjectInfoGroupControl.Name = "ProjectInfoGroupControl";
            // 
            // ProjectInfoTablePanel
            // 
            resources.ApplyResources(this.ProjectInfoTablePanel, "ProjectInfoTablePanel");
            this.ProjectInfoTablePanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.ProjectInfoTablePanel.Controls.Add(this.RevitProjectInfoGroupControl);
            this.ProjectInfoTablePanel.Controls.Add(this.LorbenixInfoGroupControl);
            this.ProjectInfoTablePanel.Name = "ProjectInfoTablePanel";
            this.ProjectInfoTablePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            // 
            // RevitProjectInfoGroupControl
            // 
            resources.ApplyResources(this.RevitProjectInfoGroupControl, "RevitProjectInfoGroupControl");
            this.ProjectInfoTablePanel.SetColumn(this.RevitProjectInfoGroupControl, 0);
            this.RevitProjectInfoGroupControl.Controls.Add(this.RevitProjectNumberLabelControl);
            this.RevitProjectInfoGroupControl.Controls.Add(this.RevitProjectNameLabelControl);
            this.RevitProjectInfoGroupControl.Name = "RevitProjectInfoGroupControl";
            this.ProjectInfoTablePanel.SetRow(this.RevitProjectInfoGroupControl, 0);
            // 
            // RevitProjectNumberLabelControl
            // 
            resources.ApplyResources(this.RevitProjectNumberLabelControl, "RevitProjectNumberLabelControl");
            this.RevitProjectNumberLabelControl.Name = "RevitProjectNumberLabelControl";
            // 
            // RevitProjectNameLabelControl
            // 
            resources.ApplyResources(this.RevitProjectNameLabelControl, "RevitProjectNameLabelControl");
            this.RevitProjectNameLabelControl.Name = "RevitProjectNameLabelControl";
            // 
            // LorbenixInfoGroupControl
            // 
            resources.ApplyResources(this.LorbenixInfoGroupControl, "LorbenixInfoGroupControl");
            this.ProjectInfoTablePanel.SetColumn(this.LorbenixInfoGroupControl, 1);
            this.LorbenixInfoGroupControl.Controls.Add(this.LorbenixProjectSyncRequiredLabelControl);
            this.LorbenixInfoGroupControl.Controls.Add(this.LorbenixRefreshButton);
            this.LorbenixInfoGroupControl.Controls.Add(this.LorbenixProjectLastUpdatedLabelControl);
            this.LorbenixInfoGroupControl.Controls.Add(this.LorbenixProjectInfoButton);
            this.LorbenixInfoGroupControl.Controls.Add(this.LorbenixProjectNameLabelControl);
            this.LorbenixInfoGroupControl.Name = "LorbenixInfoGroupControl";
            this.ProjectInfoTablePanel.SetRow(this.LorbenixInfoGroupControl, 0);
            // 
            // LorbenixProjectSyncRequiredLabelControl
            // 
            resources.ApplyResources(this.LorbenixProjectSyncRequiredLabelControl, "LorbenixProjectSyncRequiredLabelControl");
            this.LorbenixProjectSyncRequiredLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.LorbenixProjectSyncRequiredLabelControl.Appearance.Options.UseForeColor = true;
            this.LorbenixProjectSyncRequiredLabelControl.Appearance.Options.UseTextOptions = true;
            this.LorbenixProjectSyncRequiredLabelControl.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)DimensionTable.GetInt32(21112);
            this.LorbenixProjectSyncRequiredLabelControl.Name = "LorbenixProjectSyncRequiredLabelControl";
            // 
            // LorbenixRefreshButton
            // 
            resources.ApplyResources(this.LorbenixRefreshButton, "LorbenixRefreshButton");
            this.LorbenixRefreshButton.Name = "LorbenixRefreshButton";
            this.LorbenixRefreshButton.Click += new System.EventHandler(this.LorbenixRefreshButton_Click);
            // 
            // LorbenixProjectLastUpdatedLabelControl
            // 
            resources.ApplyResources(this.LorbenixProjectLastUpdatedLabelControl, "LorbenixProjectLastUpdatedLabelControl");
            this.LorbenixProjectLastUpdatedLabelControl.Name = "LorbenixProjectLastUpdatedLabelControl";
            // 
            // LorbenixProjectInfoButton
            // 
            resources.ApplyResources(this.LorbenixProjectInfoButton, "LorbenixProjectInfoButton");
            this.LorbenixProjectInfoButton.Name = "LorbenixProjectInfoButton";
            this.LorbenixProjectInfoButton.Click += new System.EventHandler(this.LorbenixProjectInfoButton_Click);
            // 
            // LorbenixProjectNameLabelControl
            // 
            resources.ApplyResources(this.LorbenixProjectNameLabelControl, "LorbenixProjectNameLabelControl");
            this.LorbenixProjectNameLabelControl.Name = "LorbenixProjectNameLabelControl";
            // 
            // LorbenixDataGroupControl
            // 
            resources.ApplyResources(this.LorbenixDataGroupControl, "LorbenixDataGroupControl");
            this.LorbenixDataGroupControl.Controls.Add(this.LorbenixDataTablePanel);
            this.LorbenixDataGroupControl.Name = "LorbenixDataGroupControl";
            // 
            // LorbenixDataTablePanel
            // 
            resources.ApplyResources(this.LorbenixDataTablePanel, "LorbenixDataTablePanel");
            this.LorbenixDataTablePanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.LorbenixDataTablePanel.Controls.Add(this.MaterialsGroupControl);
            this.LorbenixDataTablePanel.Controls.Add(this.LocationsGroupControl);
            this.LorbenixDataTablePanel.Name = "LorbenixDataTablePanel";
            this.LorbenixDataTablePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            // 
            // MaterialsGroupControl
            // 
            resources.ApplyResources(this.MaterialsGroupControl, "MaterialsGroupControl");
            this.LorbenixDataTablePanel.SetColumn(this.MaterialsGroupControl, 0);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsCheckEdit);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsDataProfilesButton);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsElementCountPreviousTextEdit);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsElementCountTextEdit);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsElementCountLabelControl);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsElementCountPreviousLabelControl);
            this.MaterialsGroupControl.Controls.Add(this.MaterialsProfilesGroupControl);
            this.MaterialsGroupControl.Name = "MaterialsGroupControl";
            this.LorbenixDataTablePanel.SetRow(this.MaterialsGroupControl, 0);
            // 
            // MaterialsCheckEdit
            // 
            resources.ApplyResources(this.MaterialsCheckEdit, "MaterialsCheckEdit");
            this.MaterialsCheckEdit.Name = "MaterialsCheckEdit";
            this.MaterialsCheckEdit.Properties.AutoWidth = true;
            this.MaterialsCheckEdit.Properties.Caption = resources.GetString("MaterialsCheckEdit.Properties.Caption");
            // 
            // MaterialsDataProfilesButton
            // 
            resources.ApplyResources(this.MaterialsDataProfilesButton, "MaterialsDataProfilesButton");
            this.MaterialsDataProfilesButton.Name = "MaterialsDataProfilesButton";
            // 
            // MaterialsElementCountPreviousTextEdit
            // 
            resources.ApplyResources(this.MaterialsElementCountPreviousTextEdit, "MaterialsElementCountPreviousTextEdit");
            this.MaterialsElementCountPreviousTextEdit.Name = "MaterialsElementCountPreviousTextEdit";
            this.MaterialsElementCountPreviousTextEdit.Properties.ReadOnly = true;
            // 
            // MaterialsElementCountTextEdit
            // 
            resources.ApplyResources(this.MaterialsElementCountTextEdit, "MaterialsElementCountTextEdit");
            this.MaterialsElementCountTextEdit.Name = "MaterialsElementCountTextEdit";
            this.MaterialsElementCountTextEdit.Properties.ReadOnly = true;
            // 
            // MaterialsElementCountLabelControl
            // 
            resources.ApplyResources(this.MaterialsElementCountLabelControl, "MaterialsElementCountLabelControl");
            this.MaterialsElementCountLabelControl.Name = "MaterialsElementCountLabelControl";
            // 
            // MaterialsElementCountPreviousLabelControl
            // 
            resources.ApplyResources(this.MaterialsElementCountPreviousLabelControl, "MaterialsElementCountPreviousLabelControl");
            this.MaterialsElementCountPreviousLabelControl.Name = "MaterialsElementCountPreviousLabelControl";
            // 
            // MaterialsProfilesGroupControl
            // 
            resources.ApplyResources(this.MaterialsProfilesGroupControl, "MaterialsProfilesGroupControl");
            this.MaterialsProfilesGroupControl.Controls.Add(this.MaterialsBatchSizeSpinEdit);
            this.MaterialsProfilesGroupControl.Controls.Add(this.MaterialsProfilesCheckedComboBoxEdit);
            this.MaterialsProfilesGroupControl.Controls.Add(this.MaterialsBatchSizeLabelControl);
            this.MaterialsProfilesGroupControl.Name = "MaterialsProfilesGroupControl";
            // 
            // MaterialsBatchSizeSpinEdit
            // 
            resources.ApplyResources(this.MaterialsBatchSizeSpinEdit, "MaterialsBatchSizeSpinEdit");
            this.MaterialsBatchSizeSpinEdit.Name = "MaterialsBatchSizeSpinEdit";
            this.MaterialsBatchSizeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("MaterialsBatchSizeSpinEdit.Properties.Buttons"))))});
            this.MaterialsBatchSizeSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MaterialsBatchSizeSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MaterialsProfilesCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.MaterialsProfilesCheckedComboBoxEdit, "MaterialsProfilesCheckedComboBoxEdit");
            this.MaterialsProfilesCheckedComboBoxEdit.Name = "MaterialsProfilesCheckedComboBoxEdit";
            this.MaterialsProfilesCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("MaterialsProfilesCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // MaterialsBatchSizeLabelControl
            // 
            resources.ApplyResources(this.MaterialsBatchSizeLabelControl, "MaterialsBatchSizeLabelControl");
            this.MaterialsBatchSizeLabelControl.Appearance.Options.UseTextOptions = true;
            this.MaterialsBatchSizeLabelControl.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)DimensionTable.GetInt32(21224);
            this.MaterialsBatchSizeLabelControl.Name = "MaterialsBatchSizeLabelControl";
            // 
            // LocationsGroupControl
            // 
            resources.ApplyResources(this.LocationsGroupControl, "LocationsGroupControl");
            this.LorbenixDataTablePanel.SetColumn(this.LocationsGroupControl, 1);
            this.LocationsGroupControl.Controls.Add(this.LocationsLorbenixTotalTextEdit);
            this.LocationsGroupControl.Controls.Add(this.LocationsLorbenixTotalLabelControl);
            this.LocationsGroupControl.Controls.Add(this.LocationsCheckEdit);
            this.LocationsGroupControl.Controls.Add(this.LocationsManagerButton);
            this.LocationsGroupControl.Controls.Add(this.LocationsMappedTextEdit);
            this.LocationsGroupControl.Controls.Add(this.LocationsRevitTotalTextEdit);
            this.LocationsGroupControl.Controls.Add(this.LocationsRevitTotalLabelControl);
            this.LocationsGroupControl.Controls.Add(this.LocationsMappedLabelControl);
            this.LocationsGroupControl.Name = "LocationsGroupControl";
            this.LorbenixDataTablePanel.SetRow(this.LocationsGroupControl, 0);
            // 
            // LocationsLorbenixTotalTextEdit
            // 
            resources.ApplyResources(this.LocationsLorbenixTotalTextEdit, "LocationsLorbenixTotalTextEdit");
            this.LocationsLorbenixTotalTextEdit.Name = "LocationsLorbenixTotalTextEdit";
            this.LocationsLorbenixTotalTextEdit.Properties.ReadOnly = true;
            // 
            // LocationsLorbenixTotalLabelControl
            // 
            resources.ApplyResources(this.LocationsLorbenixTotalLabelControl, "LocationsLorbenixTotalLabelControl");
            this.LocationsLorbenixTotalLabelControl.Name = "LocationsLorbenixTotalLabelControl";
            // 
            // LocationsCheckEdit
            // 
            resources.ApplyResources(this.LocationsCheckEdit, "LocationsCheckEdit");
            this.LocationsCheckEdit.Name = "LocationsCheckEdit";
            this.LocationsCheckEdit.Properties.AutoWidth = true;
            this.LocationsCheckEdit.Properties.Caption = resources.GetString("LocationsCheckEdit.Properties.Caption");
            // 
            // LocationsManagerButton
            // 
            resources.ApplyResources(this.LocationsManagerButton, "LocationsManagerButton");
            this.LocationsManagerButton.Name = "LocationsManagerButton";
            this.LocationsManagerButton.Click += new System.EventHandler(this.LocationsManagerButton_Click);
            // 
            // LocationsMappedTextEdit
            // 
            resources.ApplyResources(this.LocationsMappedTextEdit, "LocationsMappedTextEdit");
            this.LocationsMappedTextEdit.Name = "LocationsMappedTextEdit";
            this.LocationsMappedTextEdit.Properties.ReadOnly = true;
            // 
            // LocationsRevitTotalTextEdit
            // 
            resources.ApplyResources(this.LocationsRevitTotalTextEdit, "LocationsRevitTotalTextEdit");
            this.LocationsRevitTotalTextEdit.Name = "LocationsRevitTotalTextEdit";
            this.LocationsRevitTotalTextEdit.Properties.ReadOnly = true;
            // 
            // LocationsRevitTotalLabelControl
            // 
            resources.ApplyResources(this.LocationsRevitTotalLabelControl, "LocationsRevitTotalLabelControl");
            this.LocationsRevitTotalLabelControl.Name = "LocationsRevitTotalLabelControl";
            // 
            // LocationsMappedLabelControl
            // 
            resources.ApplyResources(this.LocationsMappedLabelControl, "LocationsMappedLabelControl");
            this.LocationsMappedLabelControl.Name = "LocationsMappedLabelControl";
            // 
            // LorbenixDashboardDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LorbenixDataGroupControl);
            this.Controls.Add(this.ProjectInfoGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "LorbenixDashboardDialog";
            ((System.ComponentModel.ISupportInitialize)(this.ProjectInfoGroupControl)).EndInit();
            this.ProjectInfoGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectInfoTablePanel)).EndInit();
            this.ProjectInfoTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RevitProjectInfoGroupControl)).EndInit();
            this.RevitProjectInfoGroupControl.ResumeLayout(false);
            this.RevitProjectInfoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixInfoGroupControl)).EndInit();
            this.LorbenixInfoGroupControl.ResumeLayout(false);
            this.LorbenixInfoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixDataGroupControl)).EndInit();
            this.LorbenixDataGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LorbenixDataTablePanel)).EndInit();
            this.LorbenixDataTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsGroupControl)).EndInit();
            this.MaterialsGroupControl.ResumeLayout(false);
            this.MaterialsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsElementCountPreviousTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsElementCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsProfilesGroupControl)).EndInit();
            this.MaterialsProfilesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsBatchSizeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialsProfilesCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsGroupControl)).EndInit();
            this.LocationsGroupControl.ResumeLayout(false);
            this.LocationsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsLorbenixTotalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsMappedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsRevitTotalTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl ProjectInfoGroupControl;
        private GroupControl RevitProjectInfoGroupControl;
        private GroupControl LorbenixInfoGroupControl;
        private DevExpress.Utils.Layout.TablePanel ProjectInfoTablePanel;
        private LabelControl RevitProjectNumberLabelControl;
        private LabelControl RevitProjectNameLabelControl;
        /// <summary>
        /// Its Tag holds the last-sync DateTime used by Configuration.
        /// </summary>
        private LabelControl LorbenixProjectLastUpdatedLabelControl;
        private SimpleButton LorbenixProjectInfoButton;
        private LabelControl LorbenixProjectNameLabelControl;
        private SimpleButton LorbenixRefreshButton;
        private GroupControl LorbenixDataGroupControl;
        private DevExpress.Utils.Layout.TablePanel LorbenixDataTablePanel;
        private GroupControl MaterialsGroupControl;
        private SimpleButton MaterialsDataProfilesButton;
        private TextEdit MaterialsElementCountPreviousTextEdit;
        private TextEdit MaterialsElementCountTextEdit;
        private LabelControl MaterialsElementCountLabelControl;
        private LabelControl MaterialsElementCountPreviousLabelControl;
        private GroupControl MaterialsProfilesGroupControl;
        private CheckedComboBoxEdit MaterialsProfilesCheckedComboBoxEdit;
        private GroupControl LocationsGroupControl;
        private SimpleButton LocationsManagerButton;
        /// <summary>
        /// Holds the mapped-location count, and a value of 0 raises the unmapped warning after a
        /// sync.
        /// </summary>
        private TextEdit LocationsMappedTextEdit;
        private TextEdit LocationsRevitTotalTextEdit;
        private LabelControl LocationsRevitTotalLabelControl;
        private LabelControl LocationsMappedLabelControl;
        private SpinEdit MaterialsBatchSizeSpinEdit;
        private LabelControl MaterialsBatchSizeLabelControl;
        private CheckEdit MaterialsCheckEdit;
        private CheckEdit LocationsCheckEdit;
        private LabelControl LorbenixProjectSyncRequiredLabelControl;
        private TextEdit LocationsLorbenixTotalTextEdit;
        private LabelControl LocationsLorbenixTotalLabelControl;
    }
}
