using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Reporting.Forms
{
    partial class ReportsRelationshipsConfiguration
    {
        private System.ComponentModel.IContainer components;

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;

        private DevExpress.XtraEditors.SplitContainerControl SplitContainerControl;
        private DevExpress.XtraEditors.GroupControl ProfilesGroupControl;
        private DevExpress.XtraGrid.GridControl ProfilesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ProfilesGridView;
        private DevExpress.XtraEditors.GroupControl DataTablesGroupControl;
        private DevExpress.XtraGrid.GridControl DataTablesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DataTablesGridView;
        private DevExpress.XtraEditors.SplitContainerControl AliasNamesSplitContainerControl;
        private DevExpress.XtraEditors.GroupControl RelationshipsGroupControl;
        private DevExpress.XtraGrid.GridControl RelationshipsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView RelationshipsGridView;
        private DevExpress.XtraEditors.LabelControl RelationshipsInfoLabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProfileAliasGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DataTableNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DataTableAliasGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RelationshipSource1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RelationshipField1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RelationshipSource2GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RelationshipField2GridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox Field1RepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox Field2RepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox SourceRepositoryItemComboBox;
        private DevExpress.XtraEditors.SimpleButton RefreshSourcesButton;
        private DevExpress.XtraEditors.GroupControl ContraintOptionsGroupControl;
        private DevExpress.XtraEditors.GroupControl DoNotEnforceOptionsGroupControl;
        private DevExpress.XtraEditors.CheckEdit CreateOrphanChildTableCheckEdit;
        private DevExpress.XtraEditors.CheckEdit DoNotEnforceConstraintsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit EnforceConstraintsCheckEdit;

        private System.ComponentModel.BindingList<DataSourceAlias> ProfileAliases { get; } = new();
        private System.ComponentModel.BindingList<DataSourceAlias> DataTableAliases { get; } = new();
        private System.ComponentModel.BindingList<RelationshipDefinition> RelationshipDefinitions { get; } = new();

        private System.Collections.Generic.Dictionary<string, string[]> AliasFields { get; } = new();

        private ReportsRelationshipsConfiguration()
        {
            InitializeComponent();
            ProfilesGroupControl.Text = string.Format(ProfilesGroupControl.Text, new DataProfilesCommand().CommandName);
            DataTablesGroupControl.Text = string.Format(DataTablesGroupControl.Text, new TableSettings().CommandName);
            RelationshipsInfoLabelControl.Text = string.Format(RelationshipsInfoLabelControl.Text, RelationshipSource1GridColumn.Caption, RelationshipField1GridColumn.Caption, RelationshipSource2GridColumn.Caption, RelationshipField2GridColumn.Caption);
            SequenceIterators.ForEach(new[] { EnforceConstraintsCheckEdit, DoNotEnforceConstraintsCheckEdit }, checkEdit => checkEdit.Text = string.Format(checkEdit.Text, RelationshipField2GridColumn.Caption, RelationshipField1GridColumn.Caption));
            CreateOrphanChildTableCheckEdit.Text = string.Format(CreateOrphanChildTableCheckEdit.Text, RelationshipSource2GridColumn.Caption, RelationshipSource1GridColumn.Caption);
            ControlExtensions.EnforceSingleCheck(new[] { EnforceConstraintsCheckEdit, DoNotEnforceConstraintsCheckEdit }, null);
            ControlExtensions.InvokeCheckChanged(DoNotEnforceConstraintsCheckEdit);
            Validator.CreateGridColumnValidator<DataSourceAlias>(ProfilesGridView, ProfilesGroupControl.Text)
                .ForColumn<string>(ProfileAliasGridColumn, alias => alias.Alias)
                .AddValidator(ProfileAliasGridColumn_Validating)
                ;
            Validator.CreateGridColumnValidator<DataSourceAlias>(DataTablesGridView, DataTablesGroupControl.Text)
                .ForColumn<string>(DataTableAliasGridColumn, alias => alias.Alias)
                .AddValidator(DataTableAliasGridColumn_Validating)
                ;
            Validator.CreateGridColumnValidator<RelationshipDefinition>(RelationshipsGridView, RelationshipsGroupControl.Text);
            Validator.AddRule(() =>
            {
                return GetConfiguredRelationships().Validate(DocumentProvider.ActiveDocument);
            });
        }

        public static bool ApplyRelationships(ValidatableForm owner, ReportItem reportItem)
        {
            using var form = new ReportsRelationshipsConfiguration();
            EnumerableExtensions.AddRange(form.ProfileAliases, EnumerableExtensions.OrEmpty(reportItem.ProfileNames).Union(reportItem.LinkedProfileNames).Select(n => FindOrCreateAlias(n, reportItem.Relationships.profiles)));
            EnumerableExtensions.AddRange(form.DataTableAliases, reportItem.DataTableNames.Select(n => FindOrCreateAlias(n, reportItem.Relationships.dataTableAliases)));
            EnumerableExtensions.AddRange(form.RelationshipDefinitions, reportItem.Relationships.relationships.Select(r => ReflectionExtensions.CreateCopy(r)));
            form.EnforceConstraintsCheckEdit.Checked = reportItem.Relationships.enforceConstraints;
            form.DoNotEnforceConstraintsCheckEdit.Checked = reportItem.Relationships.enforceConstraints == false;
            form.CreateOrphanChildTableCheckEdit.Checked = reportItem.Relationships.createOrphanChildTable;
            ControlExtensions.InitializeForm(form, (string)null, owner, true);
            if (form.DialogResult == DialogResult.OK)
            {
                reportItem.Relationships = form.GetConfiguredRelationships();
                return true;
            }
            return false;
        }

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsRelationshipsConfiguration));
            SplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            AliasNamesSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            ProfilesGroupControl = new DevExpress.XtraEditors.GroupControl();
            ProfilesGridControl = new DevExpress.XtraGrid.GridControl();
            ProfilesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ProfileNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ProfileAliasGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DataTablesGroupControl = new DevExpress.XtraEditors.GroupControl();
            DataTablesGridControl = new DevExpress.XtraGrid.GridControl();
            DataTablesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            DataTableNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DataTableAliasGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RelationshipsGroupControl = new DevExpress.XtraEditors.GroupControl();
            ContraintOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            DoNotEnforceOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            CreateOrphanChildTableCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            DoNotEnforceConstraintsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            EnforceConstraintsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            RefreshSourcesButton = new DevExpress.XtraEditors.SimpleButton();
            RelationshipsInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            RelationshipsGridControl = new DevExpress.XtraGrid.GridControl();
            RelationshipsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            RelationshipSource1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SourceRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            RelationshipField1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            Field1RepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            RelationshipSource2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RelationshipField2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            Field2RepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl.Panel1).BeginInit();
            SplitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl.Panel2).BeginInit();
            SplitContainerControl.Panel2.SuspendLayout();
            SplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl.Panel1).BeginInit();
            AliasNamesSplitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl.Panel2).BeginInit();
            AliasNamesSplitContainerControl.Panel2.SuspendLayout();
            AliasNamesSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ProfilesGroupControl).BeginInit();
            ProfilesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ProfilesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ProfilesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataTablesGroupControl).BeginInit();
            DataTablesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataTablesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataTablesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGroupControl).BeginInit();
            RelationshipsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ContraintOptionsGroupControl).BeginInit();
            ContraintOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DoNotEnforceOptionsGroupControl).BeginInit();
            DoNotEnforceOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CreateOrphanChildTableCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DoNotEnforceConstraintsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EnforceConstraintsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SourceRepositoryItemComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Field1RepositoryItemComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Field2RepositoryItemComboBox).BeginInit();
            SuspendLayout();
            // 
            // SplitContainerControl
            // 
            resources.ApplyResources(SplitContainerControl, "SplitContainerControl");
            SplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            SplitContainerControl.IsSplitterFixed = true;
            SplitContainerControl.Name = "SplitContainerControl";
            // 
            // SplitContainerControl.Panel1
            // 
            resources.ApplyResources(SplitContainerControl.Panel1, "SplitContainerControl.Panel1");
            SplitContainerControl.Panel1.Controls.Add(AliasNamesSplitContainerControl);
            // 
            // SplitContainerControl.Panel2
            // 
            resources.ApplyResources(SplitContainerControl.Panel2, "SplitContainerControl.Panel2");
            SplitContainerControl.Panel2.Controls.Add(RelationshipsGroupControl);
            SplitContainerControl.SplitterPosition = 250;
            // 
            // AliasNamesSplitContainerControl
            // 
            resources.ApplyResources(AliasNamesSplitContainerControl, "AliasNamesSplitContainerControl");
            AliasNamesSplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            AliasNamesSplitContainerControl.Name = "AliasNamesSplitContainerControl";
            // 
            // AliasNamesSplitContainerControl.Panel1
            // 
            resources.ApplyResources(AliasNamesSplitContainerControl.Panel1, "AliasNamesSplitContainerControl.Panel1");
            AliasNamesSplitContainerControl.Panel1.Controls.Add(ProfilesGroupControl);
            // 
            // AliasNamesSplitContainerControl.Panel2
            // 
            resources.ApplyResources(AliasNamesSplitContainerControl.Panel2, "AliasNamesSplitContainerControl.Panel2");
            AliasNamesSplitContainerControl.Panel2.Controls.Add(DataTablesGroupControl);
            AliasNamesSplitContainerControl.SplitterPosition = 175;
            // 
            // ProfilesGroupControl
            // 
            resources.ApplyResources(ProfilesGroupControl, "ProfilesGroupControl");
            ProfilesGroupControl.Controls.Add(ProfilesGridControl);
            ProfilesGroupControl.Name = "ProfilesGroupControl";
            // 
            // ProfilesGridControl
            // 
            resources.ApplyResources(ProfilesGridControl, "ProfilesGridControl");
            ProfilesGridControl.MainView = ProfilesGridView;
            ProfilesGridControl.Name = "ProfilesGridControl";
            ProfilesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                ProfilesGridView
            });
            // 
            // ProfilesGridView
            // 
            ProfilesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                ProfileNameGridColumn,
                ProfileAliasGridColumn
            });
            ProfilesGridView.GridControl = ProfilesGridControl;
            ProfilesGridView.Name = "ProfilesGridView";
            // 
            // ProfileNameGridColumn
            // 
            resources.ApplyResources(ProfileNameGridColumn, "ProfileNameGridColumn");
            ProfileNameGridColumn.Name = "ProfileNameGridColumn";
            // 
            // ProfileAliasGridColumn
            // 
            resources.ApplyResources(ProfileAliasGridColumn, "ProfileAliasGridColumn");
            ProfileAliasGridColumn.Name = "ProfileAliasGridColumn";
            // 
            // DataTablesGroupControl
            // 
            resources.ApplyResources(DataTablesGroupControl, "DataTablesGroupControl");
            DataTablesGroupControl.Controls.Add(DataTablesGridControl);
            DataTablesGroupControl.Name = "DataTablesGroupControl";
            // 
            // DataTablesGridControl
            // 
            resources.ApplyResources(DataTablesGridControl, "DataTablesGridControl");
            DataTablesGridControl.MainView = DataTablesGridView;
            DataTablesGridControl.Name = "DataTablesGridControl";
            DataTablesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                DataTablesGridView
            });
            // 
            // DataTablesGridView
            // 
            DataTablesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                DataTableNameGridColumn,
                DataTableAliasGridColumn
            });
            DataTablesGridView.GridControl = DataTablesGridControl;
            DataTablesGridView.Name = "DataTablesGridView";
            // 
            // DataTableNameGridColumn
            // 
            resources.ApplyResources(DataTableNameGridColumn, "DataTableNameGridColumn");
            DataTableNameGridColumn.Name = "DataTableNameGridColumn";
            // 
            // DataTableAliasGridColumn
            // 
            resources.ApplyResources(DataTableAliasGridColumn, "DataTableAliasGridColumn");
            DataTableAliasGridColumn.Name = "DataTableAliasGridColumn";
            // 
            // RelationshipsGroupControl
            // 
            resources.ApplyResources(RelationshipsGroupControl, "RelationshipsGroupControl");
            RelationshipsGroupControl.Controls.Add(ContraintOptionsGroupControl);
            RelationshipsGroupControl.Controls.Add(RefreshSourcesButton);
            RelationshipsGroupControl.Controls.Add(RelationshipsInfoLabelControl);
            RelationshipsGroupControl.Controls.Add(RelationshipsGridControl);
            RelationshipsGroupControl.Name = "RelationshipsGroupControl";
            // 
            // ContraintOptionsGroupControl
            // 
            resources.ApplyResources(ContraintOptionsGroupControl, "ContraintOptionsGroupControl");
            ContraintOptionsGroupControl.Controls.Add(DoNotEnforceOptionsGroupControl);
            ContraintOptionsGroupControl.Controls.Add(EnforceConstraintsCheckEdit);
            ContraintOptionsGroupControl.Name = "ContraintOptionsGroupControl";
            // 
            // DoNotEnforceOptionsGroupControl
            // 
            resources.ApplyResources(DoNotEnforceOptionsGroupControl, "DoNotEnforceOptionsGroupControl");
            DoNotEnforceOptionsGroupControl.Controls.Add(CreateOrphanChildTableCheckEdit);
            DoNotEnforceOptionsGroupControl.Controls.Add(DoNotEnforceConstraintsCheckEdit);
            DoNotEnforceOptionsGroupControl.Name = "DoNotEnforceOptionsGroupControl";
            // 
            // CreateOrphanChildTableCheckEdit
            // 
            resources.ApplyResources(CreateOrphanChildTableCheckEdit, "CreateOrphanChildTableCheckEdit");
            CreateOrphanChildTableCheckEdit.Name = "CreateOrphanChildTableCheckEdit";
            CreateOrphanChildTableCheckEdit.Properties.AutoWidth = true;
            CreateOrphanChildTableCheckEdit.Properties.Caption = resources.GetString("CreateOrphanChildTableCheckEdit.Properties.Caption");
            // 
            // DoNotEnforceConstraintsCheckEdit
            // 
            resources.ApplyResources(DoNotEnforceConstraintsCheckEdit, "DoNotEnforceConstraintsCheckEdit");
            DoNotEnforceConstraintsCheckEdit.Name = "DoNotEnforceConstraintsCheckEdit";
            DoNotEnforceConstraintsCheckEdit.Properties.AutoWidth = true;
            DoNotEnforceConstraintsCheckEdit.Properties.Caption = resources.GetString("DoNotEnforceConstraintsCheckEdit.Properties.Caption");
            DoNotEnforceConstraintsCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            // 
            // EnforceConstraintsCheckEdit
            // 
            resources.ApplyResources(EnforceConstraintsCheckEdit, "EnforceConstraintsCheckEdit");
            EnforceConstraintsCheckEdit.Name = "EnforceConstraintsCheckEdit";
            EnforceConstraintsCheckEdit.Properties.AutoWidth = true;
            EnforceConstraintsCheckEdit.Properties.Caption = resources.GetString("EnforceConstraintsCheckEdit.Properties.Caption");
            EnforceConstraintsCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            // 
            // RefreshSourcesButton
            // 
            resources.ApplyResources(RefreshSourcesButton, "RefreshSourcesButton");
            RefreshSourcesButton.Name = "RefreshSourcesButton";
            // 
            // RelationshipsInfoLabelControl
            // 
            resources.ApplyResources(RelationshipsInfoLabelControl, "RelationshipsInfoLabelControl");
            RelationshipsInfoLabelControl.Appearance.Options.UseTextOptions = true;
            RelationshipsInfoLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            RelationshipsInfoLabelControl.Name = "RelationshipsInfoLabelControl";
            // 
            // RelationshipsGridControl
            // 
            resources.ApplyResources(RelationshipsGridControl, "RelationshipsGridControl");
            RelationshipsGridControl.MainView = RelationshipsGridView;
            RelationshipsGridControl.Name = "RelationshipsGridControl";
            RelationshipsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                Field1RepositoryItemComboBox,
                Field2RepositoryItemComboBox,
                SourceRepositoryItemComboBox
            });
            RelationshipsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                RelationshipsGridView
            });
            // 
            // RelationshipsGridView
            // 
            RelationshipsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                RelationshipSource1GridColumn,
                RelationshipField1GridColumn,
                RelationshipSource2GridColumn,
                RelationshipField2GridColumn
            });
            RelationshipsGridView.GridControl = RelationshipsGridControl;
            RelationshipsGridView.Name = "RelationshipsGridView";
            // 
            // RelationshipSource1GridColumn
            // 
            resources.ApplyResources(RelationshipSource1GridColumn, "RelationshipSource1GridColumn");
            RelationshipSource1GridColumn.ColumnEdit = SourceRepositoryItemComboBox;
            RelationshipSource1GridColumn.Name = "RelationshipSource1GridColumn";
            // 
            // SourceRepositoryItemComboBox
            // 
            resources.ApplyResources(SourceRepositoryItemComboBox, "SourceRepositoryItemComboBox");
            SourceRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SourceRepositoryItemComboBox.Buttons1"))))
            });
            SourceRepositoryItemComboBox.Name = "SourceRepositoryItemComboBox";
            SourceRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // RelationshipField1GridColumn
            // 
            resources.ApplyResources(RelationshipField1GridColumn, "RelationshipField1GridColumn");
            RelationshipField1GridColumn.ColumnEdit = Field1RepositoryItemComboBox;
            RelationshipField1GridColumn.Name = "RelationshipField1GridColumn";
            // 
            // Field1RepositoryItemComboBox
            // 
            resources.ApplyResources(Field1RepositoryItemComboBox, "Field1RepositoryItemComboBox");
            Field1RepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Field1RepositoryItemComboBox.Buttons1"))))
            });
            Field1RepositoryItemComboBox.Name = "Field1RepositoryItemComboBox";
            Field1RepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // RelationshipSource2GridColumn
            // 
            resources.ApplyResources(RelationshipSource2GridColumn, "RelationshipSource2GridColumn");
            RelationshipSource2GridColumn.ColumnEdit = SourceRepositoryItemComboBox;
            RelationshipSource2GridColumn.Name = "RelationshipSource2GridColumn";
            // 
            // RelationshipField2GridColumn
            // 
            resources.ApplyResources(RelationshipField2GridColumn, "RelationshipField2GridColumn");
            RelationshipField2GridColumn.ColumnEdit = Field2RepositoryItemComboBox;
            RelationshipField2GridColumn.Name = "RelationshipField2GridColumn";
            // 
            // Field2RepositoryItemComboBox
            // 
            resources.ApplyResources(Field2RepositoryItemComboBox, "Field2RepositoryItemComboBox");
            Field2RepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Field2RepositoryItemComboBox.Buttons1"))))
            });
            Field2RepositoryItemComboBox.Name = "Field2RepositoryItemComboBox";
            Field2RepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.LogoVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.TakeOwnershipVisible = false;
            ConfigurationFormAction.OKButtonVisible = true;
            // 
            // ReportsRelationshipsConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(SplitContainerControl);
            Controls.Add(ConfigurationFormAction);
            Name = "ReportsRelationshipsConfiguration";
            Shown += ReportsRelationshipsConfiguration_Shown;
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl.Panel1).EndInit();
            SplitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl.Panel2).EndInit();
            SplitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainerControl).EndInit();
            SplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl.Panel1).EndInit();
            AliasNamesSplitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl.Panel2).EndInit();
            AliasNamesSplitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)AliasNamesSplitContainerControl).EndInit();
            AliasNamesSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ProfilesGroupControl).EndInit();
            ProfilesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ProfilesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ProfilesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataTablesGroupControl).EndInit();
            DataTablesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DataTablesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataTablesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGroupControl).EndInit();
            RelationshipsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ContraintOptionsGroupControl).EndInit();
            ContraintOptionsGroupControl.ResumeLayout(false);
            ContraintOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DoNotEnforceOptionsGroupControl).EndInit();
            DoNotEnforceOptionsGroupControl.ResumeLayout(false);
            DoNotEnforceOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CreateOrphanChildTableCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)DoNotEnforceConstraintsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EnforceConstraintsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)RelationshipsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)SourceRepositoryItemComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)Field1RepositoryItemComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)Field2RepositoryItemComboBox).EndInit();
            ResumeLayout(false);
        }
    }
}
