/*
 * A dialog for editing a list of report definitions. A BindingList of ReportItem objects is shown
 * in a grid, and the Configuration property copies that list and the default folder in and out.
 * The constructor registers validators. Load binds the grid columns, attaches the button handlers
 * and calls LoadData, which fills the profile and data-table pick-lists from the current document.
 * Those same pick-lists feed the per-row Issues text computed by GetIssues. The toolbar runs
 * reports or opens them in the designer, creates new report files and imports definitions, and
 * every action works on the items held in Reports.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI;
using ExternalApplication = alleBex.Core.Revit.Framework.ApplicationBase;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed partial class ReportsConfigurationDialog : ValidatableForm, IConfigurationProvider<ReportsConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Container that owns the BarManager; Dispose releases it together with the form.
        /// </summary>
        private IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private GridControl ReportsGrid;
        private GridView ReportsGridView;
        private GridColumn ProfileGridColumn;
        private RepositoryItemComboBox ProfilesRepositoryItemComboBoxEdit;
        private GridColumn ReportPathGridColumn;
        private RepositoryItemButtonEdit ReportPathRepositoryItemButtonEdit;
        private BarManager BarManager;
        private Bar bar2;
        private BarButtonItem ImportBarButtonItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem OpenDesignerBarButtonItem;
        private GroupControl DefaultFolderGroupControl;
        private SimpleButton DefaultFolderBrowseButton;
        private TextEdit DefaultFolderTextEdit;
        private GridColumn NameGridColumn;
        private GridColumn DescriptionGridColumn;
        private RepositoryItemMemoExEdit DescriptionRepositoryItemMemoExEdit;
        private BarButtonItem RunReportBarButtonItem;
        private GridColumn IssuesGridColumn;
        private BarButtonItem NewReportBarButtonItem;
        private LabelControl AbortLoopLabelControl;
        private GridColumn AdditionalProfilesGridColumn;
        private RepositoryItemCheckedComboBoxEdit AdditionalProfilesRepositoryItemCheckedComboBoxEdit;
        private RepositoryItemCheckedComboBoxEdit DataTablesRepositoryItemCheckedComboBoxEdit;
        private GridColumn DataTablesGridColumn;
        private GridColumn GroupGridColumn;
        private GridColumn SubGroupGridColumn;
        private GridColumn ParameterPromptGridColumn;
        private GridColumn RelationshipsGridColumn;
        private RepositoryItemButtonEdit RelationshipsRepositoryItemButtonEdit;
        private GridColumn LimitDesignRowsGridColumn;

        /// <summary>
        /// Data source of the grid, so cell edits land directly in these ReportItem objects; the
        /// Configuration getter reads this list and the setter replaces its contents.
        /// </summary>
        private BindingList<ReportItem> Reports { get; } = new BindingList<ReportItem>();

        public ReportsConfigurationDialog()
        {
            InitializeComponent();

            // The data-tables column caption comes from TableSettings' command name, not from the
            // form resources.
            DataTablesGridColumn.Caption = new TableSettings().CommandName;
            // Both checked combo editors share one separator character, and GetAdditionalProfiles
            // and GetDataTables join with it, so joined cell text and ParseCheckedItems agree on
            // how to split.
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar = (char)ResourceData.ReadInt32(22664);
            DataTablesRepositoryItemCheckedComboBoxEdit.SeparatorChar = AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar;

            // The default folder may not be empty; the group caption names the field in the
            // message.
            Validator.CreateEditValidator<TextEdit>(DefaultFolderTextEdit).RequireNotEmptyLocalized(DefaultFolderGroupControl.Text);

            Validator.CreateGridColumnValidator<ReportItem>(ReportsGridView);

            // The lambda reads the Configuration getter on each check, so validation sees a fresh
            // snapshot of the current folder text and rows.
            Validator.AddRule(() => Configuration.Validate());
        }

        private void ReportsConfigurationDialog_Load(object sender, EventArgs e)
        {
            // The data source is set before the column binder maps expressions onto ReportItem.
            ReportsGrid.DataSource = Reports;

            // The Relationships and Issues columns get setters that discard the value, so typing
            // there never changes an item. Relationships always shows a fixed caption and is
            // edited through its button handler, and Issues is computed by GetIssues.
            ReportsGridView.ToColumnBinder<ReportItem>()
                .MapColumnExpression(NameGridColumn, r => r.Name)
                .MapColumnExpression(DescriptionGridColumn, r => r.DescriptionDisplay)
                .MapColumnExpression(GroupGridColumn, r => r.Group)
                .MapColumnExpression(SubGroupGridColumn, r => r.SubGroup)
                .MapColumnExpression(ProfileGridColumn, r => r.ProfileName)
                .MapColumnExpression(ParameterPromptGridColumn, r => r.ShowParameterPrompt)
                .MapColumnAccessors(AdditionalProfilesGridColumn, GetAdditionalProfiles, SetAdditionalProfiles)
                .MapColumnAccessors(DataTablesGridColumn, GetDataTables, SetDataTables)
                .MapColumnExpression(ReportPathGridColumn, r => r.ReportFilePath)
                .MapColumnAccessors(RelationshipsGridColumn, r => ApplicationStrings.Reports_Relationships_Edit, (r, value) => { })
                .MapColumnExpression(LimitDesignRowsGridColumn, r => r.DataRowsInDesignModeLimit)
                .MapColumnAccessors(IssuesGridColumn, GetIssues, (r, value) => { })
                .ConfigureGridView()
                .DimReadOnlyColumns();

            // Button and bar-item handlers are attached here; the default-folder button is wired
            // in InitializeComponent instead.
            ReportPathRepositoryItemButtonEdit.ButtonClick += ReportPathRepositoryItemButtonEdit_ButtonClick;
            RelationshipsRepositoryItemButtonEdit.ButtonClick += RelationshipsRepositoryItemButtonEdit_ButtonClick;
            RunReportBarButtonItem.ItemClick += RunReportBarButtonItem_ItemClick;
            OpenDesignerBarButtonItem.ItemClick += OpenDesignerBarButtonItem_ItemClick;
            NewReportBarButtonItem.ItemClick += NewReportBarButtonItem_ItemClick;

            RunReportBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143871;
            OpenDesignerBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143797;
            NewReportBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143834;
            ImportBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143430;

            ImportBarButtonItem.ItemClick += ImportBarButtonItem_ItemClick;

            BarManager.ApplyBarSettings();

            // Pick-lists are filled after binding, and LoadData ends with RefreshData, so the
            // Issues column is evaluated against the loaded profiles and tables.
            LoadData();
        }

        /// <summary>
        /// The dialog counts as enabled whenever the stored resource integer is nonzero.
        /// </summary>
        public override bool IsEnabled => ResourceData.ReadInt32(22264) != 0;

        /// <summary>
        /// Opens the data-profiles configuration form for the document rather than a reports form,
        /// and returns that form's result unchanged.
        /// </summary>
        public override DialogResult ShowConfigurationDialog() => DocumentProvider.Document.ShowConfigurationForm<DataProfilesConfigurationData>();

        public override void LoadData()
        {
            // One list of export-profile names feeds both the main profile combo and the
            // additional-profiles checklist, so the two offer the same choices.
            var profiles = DocumentProvider.Document.GetProfilesNames(ProfileDirection.Export, ApplicationStrings.ReportProfile_ProfileNotSpecified);

            // Each list is cleared before refilling, so repeated LoadData calls do not duplicate
            // entries.
            ProfilesRepositoryItemComboBoxEdit.Items.Clear();
            ProfilesRepositoryItemComboBoxEdit.Items.AddRange(profiles);

            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Items.Clear();
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Items.AddRange(profiles);

            DataTablesRepositoryItemCheckedComboBoxEdit.Items.Clear();
            var items = DocumentProvider.Document.GetTableNames();
            DataTablesRepositoryItemCheckedComboBoxEdit.Items.AddRange(items);

            // Re-reads every cell so the Issues text is recomputed against the new lists.
            ReportsGridView.RefreshData();
        }

        public override void LoadConfiguration()
        {
            Configuration = DocumentProvider.Document.LoadConfiguration<ReportsConfigurationData>();
        }

        /// <summary>
        /// Snapshot of the combo's current items, as left by the last LoadData; used by GetIssues
        /// and by the new-report prompt.
        /// </summary>
        private string[] Profiles()
        {
            return ProfilesRepositoryItemComboBoxEdit.Items.Cast<string>().ToArray();
        }

        #region Reports Relationships Configuration

        private void RelationshipsRepositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var report = ReportsGridView.GetFocusedRow() as ReportItem;
            if (report != null)
            {
                // The row is flagged as modified only when ApplyRelationships returns true;
                // otherwise the change tracker is left untouched.
                if (ReportsRelationshipsConfiguration.ApplyRelationships(this, report)) ChangeTrackerGrid.SetChangeState(report, ChangeTrackerState.Modified);
            }
        }

        #endregion

        #region Default Folder Configuration

        private void DefaultFolderBrowseButton_Click(object sender, EventArgs e)
        {
            // The browser starts at the current folder text; a cancelled dialog leaves the text
            // unchanged.
            using var folderBrowserDialog = new XtraFolderBrowserDialog
            {
                Description = ApplicationStrings.Reports_Dialog_DefaultFolder_Description,
                SelectedPath = DefaultFolderTextEdit.Text
            }.ApplyDialogDefaults(DefaultFolderGroupControl.Text);

            var result = folderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                DefaultFolderTextEdit.Text = folderBrowserDialog.SelectedPath;
            }
        }

        #endregion

        #region Report Path Configuration

        private void ReportPathRepositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The sender is the in-place ButtonEdit editor, so setting its EditValue updates the
            // cell through the active editor.
            var buttonEdit = (ButtonEdit)sender;

            using var openFileDialog = new XtraOpenFileDialog
            {
                FileName = buttonEdit.Text
            }.ApplyDialogDefaults(ReportPathGridColumn.Caption, ReportDialogFilter());

            var result = openFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Only an OK result that also passes IsValidReportFile replaces the path;
                // otherwise the old value stays.
                if (IsValidReportFile(openFileDialog.FileName))
                {
                    buttonEdit.EditValue = openFileDialog.FileName;
                }
            }
        }

        #endregion

        #region Run Report

        private void RunReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteReport_Click(e.Item as BarButtonItem, false);
        }

        private void OpenDesignerBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteReport_Click(e.Item as BarButtonItem, true);
        }

        private void ExecuteReport_Click(BarButtonItem sender, bool openDesigner)
        {
            // Commits any pending cell edit so each report runs with the values just typed.
            ReportsGridView.CloseEditor();

            // The rows are copied into an array, which fixes the set that the loop processes.
            var reports = ReportsGridView.GetDataRows<ReportItem>().ToArray();

            if (reports.None())
            {
                Dialogs.ShowError(Res.Message_SelectAtLeastOneReport, sender.Caption);
                return;
            }

            // True for more than one report. In run mode it shows the abort label, and DoEvents
            // lets the label paint before the blocking loop starts. In designer mode more than one
            // report is refused: three rows give a notice and return, while one row opens the
            // designer.
            var abortNow = reports.Length > 1;

            if (!openDesigner)
            {
                AbortLoopLabelControl.Visible = abortNow;
                Application.DoEvents();
            }
            else
            {
                if (abortNow)
                {
                    Dialogs.ShowNotice(Res.Message_ReportPreview_SelectOnly, sender.Caption);
                    return;
                }
            }

            var i = 0;

            while (i < reports.Length)
            {
                var report = reports[i];

                // Escape is checked before each report, so the running report finishes first;
                // pressing it during report 2 of 4 stops before report 3 starts.
                if (ControlExtensions.IsEscapePressed())
                {
                    break;
                }

                // A failure in one report is logged and shown, and the loop then continues with
                // the next report.
                try
                {
                    report.GenerateReport(openDesigner);
                }
                catch (Exception exception)
                {
                    ExternalApplication.Logger?.LogError(string.Concat(StringResource.ReadString(112233), report.ReportFilePath));

                    ExternalApplication.Logger?.LogError(exception);

                    // The message lists the name caption and value, then the path caption and
                    // value, then the exception text, joined by resource separators.
                    var operationDetail = string.Concat(new[]
                    {
                        NameGridColumn.Caption,
                        StringResource.ReadString(31793),
                        report.Name,
                        StringResource.ReadString(1973),
                        ReportPathGridColumn.Caption,
                        StringResource.ReadString(31793),
                        report.ReportFilePath,
                        StringResource.ReadString(1349),
                        exception.Message
                    });

                    Dialogs.ShowError(operationDetail, sender.Caption);
                }

                i += 1;
            }

            // Hidden after the loop, whether all reports ran or Escape ended it early.
            AbortLoopLabelControl.Visible = false;
        }

        #endregion

        #region Add New Report Definition

        private void NewReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A default folder is required before prompting, because the save dialog's initial
            // directory and file name are built from it.
            if (DefaultFolderTextEdit.Text.IsNullOrEmpty())
            {
                Dialogs.ShowNotice(string.Format(ApplicationStrings.Reports_Message_NoFileName, DefaultFolderGroupControl.Text));
                return;
            }

            // Each profile name maps to itself, so the returned value is the chosen name; a null
            // or empty result ends the command without creating anything.
            var profile = Profiles().ToDictionary(p => p, p => p).ShowDictionaryInputBox(this, IconResource, Title, string.Format(Res.AddReport_Profile, ProfileGridColumn.Caption), NewReportBarButtonItem.Caption, "", "");

            if (profile.IsNullOrEmpty()) return;

            try
            {
                // The suggested file name is the default folder joined with the profile name and
                // the report extension.
                using var saveFileDialog = new XtraSaveFileDialog
                {
                    InitialDirectory = DefaultFolderTextEdit.Text,
                    FileName = Path.Combine(DefaultFolderTextEdit.Text, string.Concat(profile, StringResource.ReadString(105304)))
                }.ApplyDialogDefaults(NewReportBarButtonItem.Caption, ReportDialogFilter());

                var result = saveFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (IsValidReportFile(saveFileDialog.FileName))
                    {
                        // Any existing file at the chosen path is deleted before the new item is
                        // added and opened in the designer.
                        if (File.Exists(saveFileDialog.FileName))
                        {
                            File.Delete(saveFileDialog.FileName);
                        }

                        var report = new ReportItem();

                        report.ProfileName = profile;
                        report.ReportFilePath = saveFileDialog.FileName;
                        // The item joins Reports before GenerateReport runs, so the row exists
                        // even if the designer call throws; the catch below shows any exception
                        // from the dialog, the deletion or the generation.
                        Reports.Add(report);

                        report.GenerateReport(true);
                    }
                }
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(exception.Message);
            }
        }

        /// <summary>
        /// Builds the file filter from the format string, the file-type label and the report
        /// extension; both the open and the save dialogs use it.
        /// </summary>
        private static string ReportDialogFilter()
        {
            return string.Format(ApplicationStrings.FileDialog_FilterFormat, AppStrings.RevitReport_FileType, StringResource.ReadString(105304));
        }
        #endregion

        #region Report Profiles Import
        private void ImportBarButtonItem_ItemClick(object sender, ItemClickEventArgs b)
        {
            // Imported ReportItem objects are added to Reports and shown in ReportsGridView; the
            // filter uses the dialog title and a separate extension.
            this.ImportItems<ReportItem>(ImportBarButtonItem.Caption, string.Format(ApplicationStrings.FileDialog_FilterFormat, Title, StringResource.ReadString(114061)), Reports, ReportsGridView, null, true);
        }
        #endregion

        #region Column Accessors

        /// <summary>
        /// Joins the array with the shared separator; for example, items A and B with separator s
        /// give "AsB", which SetAdditionalProfiles splits back apart.
        /// </summary>
        private string GetAdditionalProfiles(ReportItem report)
        {
            var separator = AdditionalProfilesRepositoryItemCheckedComboBoxEdit.SeparatorChar;
            return StringExtensions2.JoinWith(report.AdditionalProfiles, separator.ToString());
        }

        private void SetAdditionalProfiles(ReportItem report, string value)
        {
            report.AdditionalProfiles = AdditionalProfilesRepositoryItemCheckedComboBoxEdit.ParseCheckedItems(value).ToArray();
        }

        private string GetDataTables(ReportItem report)
        {
            var separator = DataTablesRepositoryItemCheckedComboBoxEdit.SeparatorChar;
            return StringExtensions2.JoinWith(report.DataTables, separator.ToString());
        }

        private void SetDataTables(ReportItem report, string value)
        {
            report.DataTables = DataTablesRepositoryItemCheckedComboBoxEdit.ParseCheckedItems(value).ToArray();
        }

        /// <summary>
        /// Returns only the first problem, checked in a fixed order: main profile, additional
        /// profiles, data tables, file existence, then relationships. An empty string means the row
        /// has no issue.
        /// </summary>
        private string GetIssues(ReportItem report)
        {
            var profiles = Profiles();

            // Matching is by prefix with StartsWithOrdinal, so a list entry "Walls Export"
            // satisfies a profile name of "Walls".
            if (profiles.None(p => p.StartsWithOrdinal(report.ProfileName)))
            {
                return string.Format(ApplicationStrings.Reports_Issue_NotFound, ProfileGridColumn.Caption);
            }

            if (report.AdditionalProfiles.Any(profileName => profiles.None(p => p.StartsWithOrdinal(profileName))))
            {
                return string.Format(ApplicationStrings.Reports_Issue_NotAvailable, AdditionalProfilesGridColumn.Caption);
            }

            if (report.DataTables.Any(IsMissingDataTable))
            {
                return string.Format(ApplicationStrings.Reports_Issue_NotAvailable, DataTablesGridColumn.Caption);
            }

            // A row whose profiles and tables all match still shows an issue if the report file is
            // missing.
            if (!report.ReportFileExists)
            {
                return string.Format(ApplicationStrings.Reports_Issue_NotFound, ReportPathGridColumn.Caption);
            }

            // Relationships are checked against the current document; a non-null message is shown
            // after the relationships caption and a separator.
            var relationshipsError = report.Relationships.Validate(DocumentProvider.Document);
            if (relationshipsError != null)
            {
                return string.Concat(RelationshipsGridColumn.Caption, StringResource.ReadString(31793), relationshipsError);
            }

            return "";
        }

        /// <summary>
        /// Uses the same prefix rule as the profile checks, comparing each checked-combo item's
        /// text with the table name.
        /// </summary>
        private bool IsMissingDataTable(string tableName)
        {
            return DataTablesRepositoryItemCheckedComboBoxEdit.Items.None<CheckedListBoxItem>(item => item.ToString().StartsWithOrdinal(tableName));
        }

        #endregion

        /// <summary>
        /// The getter builds a new object on every call; ToArray copies the references, so the
        /// returned configuration shares its ReportItem objects with the grid.
        /// </summary>
        public ReportsConfigurationData Configuration
        {
            get
            {
                var configuration = new ReportsConfigurationData();
                configuration.DefaultFolder = DefaultFolderTextEdit.Text;
                configuration.Reports = Reports.ToArray();
                return configuration;
            }
            set
            {
                DefaultFolderTextEdit.Text = value.DefaultFolder;
                // The list is cleared first, so the grid holds exactly the incoming reports.
                Reports.Clear();
                Reports.AddRange(value.Reports);
            }
        }

        /// <summary>
        /// Each of these properties creates a new ReportsCommand to read its name, icon stream or
        /// help URL.
        /// </summary>
        public string Title => new ReportsCommand().CommandName;

        public Stream IconResource => new ReportsCommand().IconResource;

        public string HelpLink => new ReportsCommand().HelpUrl;

        /// <summary>
        /// Disposes the component container only when disposing is true, then hands off to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ReportsConfigurationDialog));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ReportsGrid = new GridControl();
            ReportsGridView = new GridView();
            NameGridColumn = new GridColumn();
            DescriptionGridColumn = new GridColumn();
            DescriptionRepositoryItemMemoExEdit = new RepositoryItemMemoExEdit();
            ProfileGridColumn = new GridColumn();
            ProfilesRepositoryItemComboBoxEdit = new RepositoryItemComboBox();
            AdditionalProfilesGridColumn = new GridColumn();
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit = new RepositoryItemCheckedComboBoxEdit();
            DataTablesGridColumn = new GridColumn();
            DataTablesRepositoryItemCheckedComboBoxEdit = new RepositoryItemCheckedComboBoxEdit();
            ReportPathGridColumn = new GridColumn();
            ReportPathRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            RelationshipsGridColumn = new GridColumn();
            RelationshipsRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            IssuesGridColumn = new GridColumn();
            GroupGridColumn = new GridColumn();
            SubGroupGridColumn = new GridColumn();
            ParameterPromptGridColumn = new GridColumn();
            BarManager = new BarManager(components);
            bar2 = new Bar();
            RunReportBarButtonItem = new BarButtonItem();
            ImportBarButtonItem = new BarButtonItem();
            NewReportBarButtonItem = new BarButtonItem();
            OpenDesignerBarButtonItem = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            DefaultFolderGroupControl = new GroupControl();
            DefaultFolderBrowseButton = new SimpleButton();
            DefaultFolderTextEdit = new TextEdit();
            AbortLoopLabelControl = new LabelControl();
            LimitDesignRowsGridColumn = new GridColumn();
            ((ISupportInitialize)ReportsGrid).BeginInit();
            ((ISupportInitialize)ReportsGridView).BeginInit();
            ((ISupportInitialize)DescriptionRepositoryItemMemoExEdit).BeginInit();
            ((ISupportInitialize)ProfilesRepositoryItemComboBoxEdit).BeginInit();
            ((ISupportInitialize)AdditionalProfilesRepositoryItemCheckedComboBoxEdit).BeginInit();
            ((ISupportInitialize)DataTablesRepositoryItemCheckedComboBoxEdit).BeginInit();
            ((ISupportInitialize)ReportPathRepositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)RelationshipsRepositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)BarManager).BeginInit();
            ((ISupportInitialize)DefaultFolderGroupControl).BeginInit();
            DefaultFolderGroupControl.SuspendLayout();
            ((ISupportInitialize)DefaultFolderTextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = ResourceData.ReadInt32(22356) != 0;
            ConfigurationFormAction.CancelButtonVisible = ResourceData.ReadInt32(22360) != 0;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = ResourceData.ReadInt32(22364) != 0;
            ConfigurationFormAction.ApplyButtonVisible = ResourceData.ReadInt32(22368) != 0;
            // 
            // ReportsGrid
            // 
            resources.ApplyResources(ReportsGrid, "ReportsGrid");
            ReportsGrid.MainView = ReportsGridView;
            ReportsGrid.Name = "ReportsGrid";
            ReportsGrid.RepositoryItems.AddRange(new RepositoryItem[]
            {
                ProfilesRepositoryItemComboBoxEdit,
                ReportPathRepositoryItemButtonEdit,
                DescriptionRepositoryItemMemoExEdit,
                AdditionalProfilesRepositoryItemCheckedComboBoxEdit,
                DataTablesRepositoryItemCheckedComboBoxEdit,
                RelationshipsRepositoryItemButtonEdit
            });
            ReportsGrid.ViewCollection.AddRange(new BaseView[] { ReportsGridView });
            // 
            // ReportsGridView
            // 
            ReportsGridView.Columns.AddRange(new GridColumn[]
            {
                NameGridColumn,
                DescriptionGridColumn,
                ProfileGridColumn,
                AdditionalProfilesGridColumn,
                DataTablesGridColumn,
                ReportPathGridColumn,
                RelationshipsGridColumn,
                IssuesGridColumn,
                GroupGridColumn,
                SubGroupGridColumn,
                ParameterPromptGridColumn,
                LimitDesignRowsGridColumn
            });
            ReportsGridView.GridControl = ReportsGrid;
            ReportsGridView.Name = "ReportsGridView";
            ReportsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(NameGridColumn, "NameGridColumn");
            NameGridColumn.Name = "NameGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(DescriptionGridColumn, "DescriptionGridColumn");
            DescriptionGridColumn.ColumnEdit = DescriptionRepositoryItemMemoExEdit;
            DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // DescriptionRepositoryItemMemoExEdit
            // 
            resources.ApplyResources(DescriptionRepositoryItemMemoExEdit, "DescriptionRepositoryItemMemoExEdit");
            DescriptionRepositoryItemMemoExEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("DescriptionRepositoryItemMemoExEdit.Buttons"))
            });
            DescriptionRepositoryItemMemoExEdit.Name = "DescriptionRepositoryItemMemoExEdit";
            DescriptionRepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // ProfileGridColumn
            // 
            resources.ApplyResources(ProfileGridColumn, "ProfileGridColumn");
            ProfileGridColumn.ColumnEdit = ProfilesRepositoryItemComboBoxEdit;
            ProfileGridColumn.Name = "ProfileGridColumn";
            // 
            // ProfilesRepositoryItemComboBoxEdit
            // 
            resources.ApplyResources(ProfilesRepositoryItemComboBoxEdit, "ProfilesRepositoryItemComboBoxEdit");
            ProfilesRepositoryItemComboBoxEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("ProfilesRepositoryItemComboBoxEdit.Buttons"))
            });
            ProfilesRepositoryItemComboBoxEdit.Name = "ProfilesRepositoryItemComboBoxEdit";
            // 
            // AdditionalProfilesGridColumn
            // 
            resources.ApplyResources(AdditionalProfilesGridColumn, "AdditionalProfilesGridColumn");
            AdditionalProfilesGridColumn.ColumnEdit = AdditionalProfilesRepositoryItemCheckedComboBoxEdit;
            AdditionalProfilesGridColumn.Name = "AdditionalProfilesGridColumn";
            // 
            // AdditionalProfilesRepositoryItemCheckedComboBoxEdit
            // 
            resources.ApplyResources(AdditionalProfilesRepositoryItemCheckedComboBoxEdit, "AdditionalProfilesRepositoryItemCheckedComboBoxEdit");
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Buttons"))
            });
            AdditionalProfilesRepositoryItemCheckedComboBoxEdit.Name = "AdditionalProfilesRepositoryItemCheckedComboBoxEdit";
            // 
            // DataTablesGridColumn
            // 
            resources.ApplyResources(DataTablesGridColumn, "DataTablesGridColumn");
            DataTablesGridColumn.ColumnEdit = DataTablesRepositoryItemCheckedComboBoxEdit;
            DataTablesGridColumn.Name = "DataTablesGridColumn";
            // 
            // DataTablesRepositoryItemCheckedComboBoxEdit
            // 
            resources.ApplyResources(DataTablesRepositoryItemCheckedComboBoxEdit, "DataTablesRepositoryItemCheckedComboBoxEdit");
            DataTablesRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("DataTablesRepositoryItemCheckedComboBoxEdit.Buttons"))
            });
            DataTablesRepositoryItemCheckedComboBoxEdit.Name = "DataTablesRepositoryItemCheckedComboBoxEdit";
            // 
            // ReportPathGridColumn
            // 
            resources.ApplyResources(ReportPathGridColumn, "ReportPathGridColumn");
            ReportPathGridColumn.ColumnEdit = ReportPathRepositoryItemButtonEdit;
            ReportPathGridColumn.Name = "ReportPathGridColumn";
            // 
            // ReportPathRepositoryItemButtonEdit
            // 
            resources.ApplyResources(ReportPathRepositoryItemButtonEdit, "ReportPathRepositoryItemButtonEdit");
            ReportPathRepositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            ReportPathRepositoryItemButtonEdit.Name = "ReportPathRepositoryItemButtonEdit";
            // 
            // RelationshipsGridColumn
            // 
            resources.ApplyResources(RelationshipsGridColumn, "RelationshipsGridColumn");
            RelationshipsGridColumn.ColumnEdit = RelationshipsRepositoryItemButtonEdit;
            RelationshipsGridColumn.Name = "RelationshipsGridColumn";
            // 
            // RelationshipsRepositoryItemButtonEdit
            // 
            resources.ApplyResources(RelationshipsRepositoryItemButtonEdit, "RelationshipsRepositoryItemButtonEdit");
            RelationshipsRepositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            RelationshipsRepositoryItemButtonEdit.Name = "RelationshipsRepositoryItemButtonEdit";
            RelationshipsRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // IssuesGridColumn
            // 
            resources.ApplyResources(IssuesGridColumn, "IssuesGridColumn");
            IssuesGridColumn.Name = "IssuesGridColumn";
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(GroupGridColumn, "GroupGridColumn");
            GroupGridColumn.Name = "GroupGridColumn";
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(SubGroupGridColumn, "SubGroupGridColumn");
            SubGroupGridColumn.Name = "SubGroupGridColumn";
            // 
            // ParameterPromptGridColumn
            // 
            resources.ApplyResources(ParameterPromptGridColumn, "ParameterPromptGridColumn");
            ParameterPromptGridColumn.Name = "ParameterPromptGridColumn";
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new Bar[] { bar2 });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.Form = this;
            BarManager.Items.AddRange(new BarItem[]
            {
                ImportBarButtonItem,
                OpenDesignerBarButtonItem,
                RunReportBarButtonItem,
                NewReportBarButtonItem
            });
            BarManager.MainMenu = bar2;
            BarManager.MaxItemId = ResourceData.ReadInt32(22548);
            // 
            // bar2
            // 
            bar2.BarName = StringResource.ReadString(87071);
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(RunReportBarButtonItem),
                new LinkPersistInfo(ImportBarButtonItem, true),
                new LinkPersistInfo(NewReportBarButtonItem, true),
                new LinkPersistInfo(OpenDesignerBarButtonItem)
            });
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar2, "bar2");
            // 
            // RunReportBarButtonItem
            // 
            resources.ApplyResources(RunReportBarButtonItem, "RunReportBarButtonItem");
            RunReportBarButtonItem.Id = ResourceData.ReadInt32(22600);
            RunReportBarButtonItem.Name = "RunReportBarButtonItem";
            // 
            // ImportBarButtonItem
            // 
            resources.ApplyResources(ImportBarButtonItem, "ImportBarButtonItem");
            ImportBarButtonItem.Id = ResourceData.ReadInt32(22604);
            ImportBarButtonItem.Name = "ImportBarButtonItem";
            // 
            // NewReportBarButtonItem
            // 
            resources.ApplyResources(NewReportBarButtonItem, "NewReportBarButtonItem");
            NewReportBarButtonItem.Id = ResourceData.ReadInt32(22608);
            NewReportBarButtonItem.Name = "NewReportBarButtonItem";
            // 
            // OpenDesignerBarButtonItem
            // 
            resources.ApplyResources(OpenDesignerBarButtonItem, "OpenDesignerBarButtonItem");
            OpenDesignerBarButtonItem.Id = ResourceData.ReadInt32(22612);
            OpenDesignerBarButtonItem.Name = "OpenDesignerBarButtonItem";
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
            // DefaultFolderGroupControl
            // 
            resources.ApplyResources(DefaultFolderGroupControl, "DefaultFolderGroupControl");
            DefaultFolderGroupControl.Controls.Add(DefaultFolderBrowseButton);
            DefaultFolderGroupControl.Controls.Add(DefaultFolderTextEdit);
            DefaultFolderGroupControl.Name = "DefaultFolderGroupControl";
            // 
            // DefaultFolderBrowseButton
            // 
            resources.ApplyResources(DefaultFolderBrowseButton, "DefaultFolderBrowseButton");
            DefaultFolderBrowseButton.Name = "DefaultFolderBrowseButton";
            DefaultFolderBrowseButton.Click += DefaultFolderBrowseButton_Click;
            // 
            // DefaultFolderTextEdit
            // 
            resources.ApplyResources(DefaultFolderTextEdit, "DefaultFolderTextEdit");
            DefaultFolderTextEdit.Name = "DefaultFolderTextEdit";
            // 
            // AbortLoopLabelControl
            // 
            resources.ApplyResources(AbortLoopLabelControl, "AbortLoopLabelControl");
            AbortLoopLabelControl.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("AbortLoopLabelControl.Appearance.FontStyleDelta");
            AbortLoopLabelControl.Appearance.Options.UseFont = true;
            AbortLoopLabelControl.Appearance.Options.UseTextOptions = true;
            AbortLoopLabelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            AbortLoopLabelControl.Name = "AbortLoopLabelControl";
            // 
            // LimitDesignRowsGridColumn
            // 
            resources.ApplyResources(LimitDesignRowsGridColumn, "LimitDesignRowsGridColumn");
            LimitDesignRowsGridColumn.Name = "LimitDesignRowsGridColumn";
            // 
            // ReportsConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(AbortLoopLabelControl);
            Controls.Add(DefaultFolderGroupControl);
            Controls.Add(ReportsGrid);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ReportsConfigurationDialog";
            Load += ReportsConfigurationDialog_Load;
            ((ISupportInitialize)ReportsGrid).EndInit();
            ((ISupportInitialize)ReportsGridView).EndInit();
            ((ISupportInitialize)DescriptionRepositoryItemMemoExEdit).EndInit();
            ((ISupportInitialize)ProfilesRepositoryItemComboBoxEdit).EndInit();
            ((ISupportInitialize)AdditionalProfilesRepositoryItemCheckedComboBoxEdit).EndInit();
            ((ISupportInitialize)DataTablesRepositoryItemCheckedComboBoxEdit).EndInit();
            ((ISupportInitialize)ReportPathRepositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)RelationshipsRepositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)BarManager).EndInit();
            ((ISupportInitialize)DefaultFolderGroupControl).EndInit();
            DefaultFolderGroupControl.ResumeLayout(false);
            ((ISupportInitialize)DefaultFolderTextEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
