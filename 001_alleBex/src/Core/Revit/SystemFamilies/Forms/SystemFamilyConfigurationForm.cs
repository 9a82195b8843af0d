/*
 * Edits a system type configuration: a reference project path plus one grid of types for each of
 * ten categories (conduit, cable tray, busway, MC cable, flex conduit, pathway, duct, flex duct,
 * pipe, flex pipe), each grid on its own tab. DataToCheck reads the text box and every grid into a
 * new SystemTypeConfiguration, and its setter pushes a configuration back into them. That snapshot
 * drives validation, saving and change detection. HasConfigurationChanged compares its serialized
 * form with LastSavedConfiguration. SaveSettings writes it to a file and then loads that file back
 * through SystemFamilyConfigurationLoader.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyConfigurationForm : ValidatableForm
    {
        /// <summary>
        /// Baseline for change detection, and the source of the ConfigurationFormAction copied into
        /// every snapshot; the DataToCheck getter dereferences it, so it has to be assigned before
        /// the getter is read.
        /// </summary>
        private SystemTypeConfiguration LastSavedConfiguration { get; set; }

        protected override void ValidateData()
        {
            DataErrorDisplayForm.DisplayDataErrors(this, DataToCheck);
        }

        /// <summary>
        /// The getter builds a new object on each read, copying every grid's rows into fresh
        /// arrays, so later grid edits do not alter a snapshot already taken.
        /// </summary>
        private SystemTypeConfiguration DataToCheck
        {
            get
            {
                var currentConfiguration = new SystemTypeConfiguration();
                currentConfiguration.ReferenceProject = ReferenceProjectTextEdit.Text;
                currentConfiguration.ConduitTypes = ConduitTypeGridControl.DataSource.ToArray();
                currentConfiguration.CableTrayTypes = CableTrayTypeGridControl.DataSource.ToArray();
                currentConfiguration.BuswayTypes = BuswayTypeGridControl.DataSource.ToArray();
                currentConfiguration.MCCableTypes = MCCableTypeGridControl.DataSource.ToArray();
                currentConfiguration.FlexConduitTypes = FlexTypeGridControl.DataSource.ToArray();
                currentConfiguration.PathwayTypes = PathwayTypeGridControl.DataSource.ToArray();
                currentConfiguration.DuctTypes = DuctTypeGridControl.DataSource.ToArray();
                currentConfiguration.FlexDuctTypes = FlexDuctTypeGridControl.DataSource.ToArray();
                currentConfiguration.PipeTypes = PipesTypeGridControl.DataSource.ToArray();
                currentConfiguration.FlexPipeTypes = FlexPipesTypeGridControl.DataSource.ToArray();
                // ConfigurationFormAction comes from the saved baseline rather than from the
                // controls, so it never registers as a change.
                currentConfiguration.ConfigurationFormAction = LastSavedConfiguration.ConfigurationFormAction;
                return currentConfiguration;
            }
            // The setter appends each array to its grid with AddRange instead of replacing rows,
            // and it leaves ConfigurationFormAction untouched.
            set
            {
                ReferenceProjectTextEdit.Text = value.ReferenceProject;
                ConduitTypeGridControl.DataSource.AddRange(value.ConduitTypes);
                CableTrayTypeGridControl.DataSource.AddRange(value.CableTrayTypes);
                BuswayTypeGridControl.DataSource.AddRange(value.BuswayTypes);
                MCCableTypeGridControl.DataSource.AddRange(value.MCCableTypes);
                FlexTypeGridControl.DataSource.AddRange(value.FlexConduitTypes);
                PathwayTypeGridControl.DataSource.AddRange(value.PathwayTypes);
                DuctTypeGridControl.DataSource.AddRange(value.DuctTypes);
                FlexDuctTypeGridControl.DataSource.AddRange(value.FlexDuctTypes);
                PipesTypeGridControl.DataSource.AddRange(value.PipeTypes);
                FlexPipesTypeGridControl.DataSource.AddRange(value.FlexPipeTypes);
            }
        }

        protected override void SaveSettings()
        {
            // Uses the path from SystemFamilySettings unless it is empty; in that case it falls
            // back to the application name joined with a resource text.
            var fileName = StringExtensions.DefaultIfEmpty(new SystemFamilySettings().ConfigurationFilePath, string.Concat(DocumentProvider.ApplicationName, Properties.Resources.Instance.GetText(44850)));
            try
            {
                SerializationExtensions.SaveToFile(DataToCheck, fileName);
            }
            catch (Exception ex)
            {
                // The new exception's message is built from resource texts, the file name and the
                // original error's message; only that message text carries over from the caught
                // exception.
                throw new Exception(string.Concat(string.Concat(Properties.Resources.Instance.GetText(44851), fileName), Properties.Resources.Instance.GetText(1349), ex.Message));
            }
            // The file just written is loaded back, and a false result cancels the external
            // command by throwing RevitExternalCommandCancelledException.
            if (!SystemFamilyConfigurationLoader.Load(fileName, false))
                throw new RevitExternalCommandCancelledException();
        }

        private void BrowseButton_Click(object sender, System.EventArgs e)
        {
            // The dialog opens on the path currently typed and only accepts files that exist.
            var dialog = new XtraOpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.FileName = ReferenceProjectTextEdit.Text;
            using (var configuredDialog = ControlExtensions.ApplyDialogDefaults(dialog, ReferenceProjectGroupControl.Text, string.Concat(DocumentProvider.ApplicationName, Properties.Resources.Instance.GetText(44889))))
            {
                // The text box changes only when the user confirms with OK; cancelling keeps the
                // previous path.
                if (configuredDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    ReferenceProjectTextEdit.Text = configuredDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFamilyConfigurationForm));
            ConfigurationFormAction = new ConfigurationFormAction();
            BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            ReferenceProjectGroupControl = new GroupControl();
            ReferenceProjectTextEdit = new TextEdit();
            FlexDuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            FlexDuctTypeGridControl = new SystemTypeGridControl();
            DuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            DuctTypeGridControl = new SystemTypeGridControl();
            FlexTabPage = new DevExpress.XtraTab.XtraTabPage();
            FlexTypeGridControl = new SystemTypeGridControl();
            MCCableTabPage = new DevExpress.XtraTab.XtraTabPage();
            MCCableTypeGridControl = new SystemTypeGridControl();
            BuswayTabPage = new DevExpress.XtraTab.XtraTabPage();
            BuswayTypeGridControl = new SystemTypeGridControl();
            CableTrayTabPage = new DevExpress.XtraTab.XtraTabPage();
            CableTrayTypeGridControl = new SystemTypeGridControl();
            ConduitTabPage = new DevExpress.XtraTab.XtraTabPage();
            ConduitTypeGridControl = new SystemTypeGridControl();
            TabControl = new DevExpress.XtraTab.XtraTabControl();
            PathwayTabPage = new DevExpress.XtraTab.XtraTabPage();
            PathwayTypeGridControl = new SystemTypeGridControl();
            PipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            PipesTypeGridControl = new SystemTypeGridControl();
            FlexPipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            FlexPipesTypeGridControl = new SystemTypeGridControl();
            ((System.ComponentModel.ISupportInitialize)ReferenceProjectGroupControl).BeginInit();
            ReferenceProjectGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ReferenceProjectTextEdit.Properties).BeginInit();
            FlexDuctTabPage.SuspendLayout();
            DuctTabPage.SuspendLayout();
            FlexTabPage.SuspendLayout();
            MCCableTabPage.SuspendLayout();
            BuswayTabPage.SuspendLayout();
            CableTrayTabPage.SuspendLayout();
            ConduitTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TabControl).BeginInit();
            TabControl.SuspendLayout();
            PathwayTabPage.SuspendLayout();
            PipesTabPage.SuspendLayout();
            FlexPipesTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.TakeOwnershipVisible = false;
            ConfigurationFormAction.RestoreDefaultButton.Visible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.ExportToFileButton.Visible = true;
            ConfigurationFormAction.ImportFromFileButton.Visible = true;
            // 
            // BrowseButton
            // 
            resources.ApplyResources(BrowseButton, "BrowseButton");
            BrowseButton.AutoSizeInLayoutControl = true;
            BrowseButton.Name = "BrowseButton";
            BrowseButton.Click += BrowseButton_Click;
            // 
            // ReferenceProjectGroupControl
            // 
            resources.ApplyResources(ReferenceProjectGroupControl, "ReferenceProjectGroupControl");
            ReferenceProjectGroupControl.Controls.Add(ReferenceProjectTextEdit);
            ReferenceProjectGroupControl.Controls.Add(BrowseButton);
            ReferenceProjectGroupControl.Name = "ReferenceProjectGroupControl";
            // 
            // ReferenceProjectTextEdit
            // 
            resources.ApplyResources(ReferenceProjectTextEdit, "ReferenceProjectTextEdit");
            ReferenceProjectTextEdit.Name = "ReferenceProjectTextEdit";
            // 
            // FlexDuctTabPage
            // 
            FlexDuctTabPage.Controls.Add(FlexDuctTypeGridControl);
            FlexDuctTabPage.Name = "FlexDuctTabPage";
            resources.ApplyResources(FlexDuctTabPage, "FlexDuctTabPage");
            // 
            // FlexDuctTypeGridControl
            // 
            resources.ApplyResources(FlexDuctTypeGridControl, "FlexDuctTypeGridControl");
            FlexDuctTypeGridControl.Name = "FlexDuctTypeGridControl";
            // 
            // DuctTabPage
            // 
            DuctTabPage.Controls.Add(DuctTypeGridControl);
            DuctTabPage.Name = "DuctTabPage";
            resources.ApplyResources(DuctTabPage, "DuctTabPage");
            // 
            // DuctTypeGridControl
            // 
            resources.ApplyResources(DuctTypeGridControl, "DuctTypeGridControl");
            DuctTypeGridControl.Name = "DuctTypeGridControl";
            // 
            // FlexTabPage
            // 
            FlexTabPage.Controls.Add(FlexTypeGridControl);
            FlexTabPage.Name = "FlexTabPage";
            resources.ApplyResources(FlexTabPage, "FlexTabPage");
            // 
            // FlexTypeGridControl
            // 
            resources.ApplyResources(FlexTypeGridControl, "FlexTypeGridControl");
            FlexTypeGridControl.Name = "FlexTypeGridControl";
            // 
            // MCCableTabPage
            // 
            MCCableTabPage.Controls.Add(MCCableTypeGridControl);
            MCCableTabPage.Name = "MCCableTabPage";
            resources.ApplyResources(MCCableTabPage, "MCCableTabPage");
            // 
            // MCCableTypeGridControl
            // 
            resources.ApplyResources(MCCableTypeGridControl, "MCCableTypeGridControl");
            MCCableTypeGridControl.Name = "MCCableTypeGridControl";
            // 
            // BuswayTabPage
            // 
            BuswayTabPage.Controls.Add(BuswayTypeGridControl);
            BuswayTabPage.Name = "BuswayTabPage";
            resources.ApplyResources(BuswayTabPage, "BuswayTabPage");
            // 
            // BuswayTypeGridControl
            // 
            resources.ApplyResources(BuswayTypeGridControl, "BuswayTypeGridControl");
            BuswayTypeGridControl.Name = "BuswayTypeGridControl";
            BuswayTypeGridControl.GroupColumnVisible = false;
            // 
            // CableTrayTabPage
            // 
            CableTrayTabPage.Controls.Add(CableTrayTypeGridControl);
            CableTrayTabPage.Name = "CableTrayTabPage";
            resources.ApplyResources(CableTrayTabPage, "CableTrayTabPage");
            // 
            // CableTrayTypeGridControl
            // 
            resources.ApplyResources(CableTrayTypeGridControl, "CableTrayTypeGridControl");
            CableTrayTypeGridControl.Name = "CableTrayTypeGridControl";
            CableTrayTypeGridControl.GroupColumnVisible = false;
            // 
            // ConduitTabPage
            // 
            ConduitTabPage.Controls.Add(ConduitTypeGridControl);
            ConduitTabPage.Name = "ConduitTabPage";
            resources.ApplyResources(ConduitTabPage, "ConduitTabPage");
            // 
            // ConduitTypeGridControl
            // 
            resources.ApplyResources(ConduitTypeGridControl, "ConduitTypeGridControl");
            ConduitTypeGridControl.Name = "ConduitTypeGridControl";
            // 
            // TabControl
            // 
            resources.ApplyResources(TabControl, "TabControl");
            TabControl.Name = "TabControl";
            TabControl.SelectedTabPage = ConduitTabPage;
            TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { ConduitTabPage, CableTrayTabPage, BuswayTabPage, MCCableTabPage, FlexTabPage, PathwayTabPage, DuctTabPage, FlexDuctTabPage, PipesTabPage, FlexPipesTabPage });
            // 
            // PathwayTabPage
            // 
            PathwayTabPage.Controls.Add(PathwayTypeGridControl);
            PathwayTabPage.Name = "PathwayTabPage";
            resources.ApplyResources(PathwayTabPage, "PathwayTabPage");
            // 
            // PathwayTypeGridControl
            // 
            resources.ApplyResources(PathwayTypeGridControl, "PathwayTypeGridControl");
            PathwayTypeGridControl.Name = "PathwayTypeGridControl";
            // 
            // PipesTabPage
            // 
            PipesTabPage.Controls.Add(PipesTypeGridControl);
            PipesTabPage.Name = "PipesTabPage";
            resources.ApplyResources(PipesTabPage, "PipesTabPage");
            // 
            // PipesTypeGridControl
            // 
            resources.ApplyResources(PipesTypeGridControl, "PipesTypeGridControl");
            PipesTypeGridControl.Name = "PipesTypeGridControl";
            // 
            // FlexPipesTabPage
            // 
            FlexPipesTabPage.Controls.Add(FlexPipesTypeGridControl);
            FlexPipesTabPage.Name = "FlexPipesTabPage";
            resources.ApplyResources(FlexPipesTabPage, "FlexPipesTabPage");
            // 
            // FlexPipesTypeGridControl
            // 
            resources.ApplyResources(FlexPipesTypeGridControl, "FlexPipesTypeGridControl");
            FlexPipesTypeGridControl.Name = "FlexPipesTypeGridControl";
            // 
            // SystemFamilyConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(ReferenceProjectGroupControl);
            this.Controls.Add(TabControl);
            this.Controls.Add(ConfigurationFormAction);
            this.Name = "SystemFamilyConfigurationForm";
            ((System.ComponentModel.ISupportInitialize)ReferenceProjectGroupControl).EndInit();
            ReferenceProjectGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ReferenceProjectTextEdit.Properties).EndInit();
            FlexDuctTabPage.ResumeLayout(false);
            DuctTabPage.ResumeLayout(false);
            FlexTabPage.ResumeLayout(false);
            MCCableTabPage.ResumeLayout(false);
            BuswayTabPage.ResumeLayout(false);
            CableTrayTabPage.ResumeLayout(false);
            ConduitTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TabControl).EndInit();
            TabControl.ResumeLayout(false);
            PathwayTabPage.ResumeLayout(false);
            PipesTabPage.ResumeLayout(false);
            FlexPipesTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Because the tracker gets HasConfigurationChanged as a custom evaluation, edits in the
        /// grids also mark the form dirty, not only changes to plain controls.
        /// </summary>
        private void SystemFamilyConfigurationForm_Load(object sender, EventArgs e)
        {
            DirtyTracker = new FormDirtyTracker(this, false);
            DirtyTracker.CustomEvaluations.Add(HasConfigurationChanged);
        }

        private bool HasConfigurationChanged()
        {
            // Compares serialized strings, so any change in a value or in row order counts as a
            // difference, while an edit that is later undone does not.
            return SerializationExtensions.Serialize(LastSavedConfiguration) != SerializationExtensions.Serialize(DataToCheck);
        }

        /// <summary>
        /// Returns null when the reference project path is filled in; otherwise it returns the
        /// required-value message followed by the group's caption, for example the message text
        /// plus the heading shown above the text box.
        /// </summary>
        private string ValidateReferenceProject(TextEdit textEdit)
        {
            if (!string.IsNullOrEmpty(ReferenceProjectTextEdit.Text))
                return null;
            return string.Concat(ValidationMessages.RequiredValue, ReferenceProjectGroupControl.Text);
        }

        private System.ComponentModel.IContainer components;
        private SimpleButton BrowseButton;
        protected ConfigurationFormAction ConfigurationFormAction;
        protected DevExpress.XtraEditors.GroupControl ReferenceProjectGroupControl;
        private TextEdit ReferenceProjectTextEdit;
        protected SystemTypeGridControl BuswayTypeGridControl;
        private SystemTypeGridControl ConduitTypeGridControl;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        internal DevExpress.XtraTab.XtraTabPage DuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexTabPage;
        internal DevExpress.XtraTab.XtraTabPage MCCableTabPage;
        internal DevExpress.XtraTab.XtraTabPage BuswayTabPage;
        private SystemTypeGridControl CableTrayTypeGridControl;
        internal DevExpress.XtraTab.XtraTabPage CableTrayTabPage;
        internal DevExpress.XtraTab.XtraTabPage ConduitTabPage;
        private SystemTypeGridControl FlexTypeGridControl;
        private SystemTypeGridControl MCCableTypeGridControl;
        private SystemTypeGridControl DuctTypeGridControl;
        internal DevExpress.XtraTab.XtraTabPage FlexDuctTabPage;
        private SystemTypeGridControl FlexDuctTypeGridControl;
        internal DevExpress.XtraTab.XtraTabPage PipesTabPage;
        private SystemTypeGridControl PipesTypeGridControl;
        internal DevExpress.XtraTab.XtraTabPage FlexPipesTabPage;
        private SystemTypeGridControl FlexPipesTypeGridControl;
        internal DevExpress.XtraTab.XtraTabPage PathwayTabPage;
        private SystemTypeGridControl PathwayTypeGridControl;
    }
}
