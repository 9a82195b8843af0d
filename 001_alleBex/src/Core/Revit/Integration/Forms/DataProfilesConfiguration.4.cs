/*
 * Builds a vertical split with a profiles grid and standalone import toolbar above a fields grid,
 * plus notice labels; Load then runs InitializeGrids.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal sealed partial class DataProfilesConfiguration : ValidatableForm, IConfigurationProvider<DataProfilesConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Each BeginInit or SuspendLayout here is closed by EndInit or ResumeLayout at the end, so
        /// a newly added control needs both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataProfilesConfiguration));
            this.ProfilesSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.ProfilesBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.ImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ProfilesGridControl = new DevExpress.XtraGrid.GridControl();
            this.ProfilesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProfileNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileDescriptionRepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.ProfileSelectionFilterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSelectionFilterEditButton = new alleBex.Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton();
            this.ProfileDirectionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileLimitToFeaturesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ProfileSelectionScope = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileExpansionOptionsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileExpansionOptionsCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ProfileColumnSelectionListGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileColumnSelectionListRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ProfileGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProfileSubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.FieldsGridControl = new DevExpress.XtraGrid.GridControl();
            this.FieldsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FieldOrderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldColumnNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldColumnNamesRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.FieldDescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldParameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldParameterRepositoryItemDynamicNameEdit = new alleBex.AutoCompleteRepositoryItem();
            this.FieldSpecialParameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit = new alleBex.AutoCompleteRepositoryItem();
            this.FieldUseDisplayValueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldDataTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FieldPowerShellScriptGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PowerShellScriptRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.FieldParameterRepositoryItemComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.PowerShellNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ProfilesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.FabAncillaryProcessingNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ModifyDataProfileNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl.Panel1).BeginInit();
            this.ProfilesSplitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl.Panel2).BeginInit();
            this.ProfilesSplitContainerControl.Panel2.SuspendLayout();
            this.ProfilesSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.BarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileDescriptionRepositoryItemMemoExEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileSelectionFilterEditButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileExpansionOptionsCheckedComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileColumnSelectionListRepositoryItemLookUpEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldsGroupControl).BeginInit();
            this.FieldsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.FieldsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldColumnNamesRepositoryItemComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldParameterRepositoryItemDynamicNameEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldSpecialParameterRepositoryItemDynamicNameEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PowerShellScriptRepositoryItemButtonEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldParameterRepositoryItemComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGroupControl).BeginInit();
            this.ProfilesGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProfilesSplitContainerControl
            // 
            resources.ApplyResources(this.ProfilesSplitContainerControl, "ProfilesSplitContainerControl");
            this.ProfilesSplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.ProfilesSplitContainerControl.Horizontal = false;
            this.ProfilesSplitContainerControl.Name = "ProfilesSplitContainerControl";
            // 
            // ProfilesSplitContainerControl.Panel1
            // 
            this.ProfilesSplitContainerControl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ProfilesSplitContainerControl.Panel1.Controls.Add(this.ProfilesBarDockControl);
            this.ProfilesSplitContainerControl.Panel1.Controls.Add(this.ProfilesGridControl);
            resources.ApplyResources(this.ProfilesSplitContainerControl.Panel1, "ProfilesSplitContainerControl.Panel1");
            // 
            // ProfilesSplitContainerControl.Panel2
            // 
            this.ProfilesSplitContainerControl.Panel2.Controls.Add(this.FieldsGroupControl);
            resources.ApplyResources(this.ProfilesSplitContainerControl.Panel2, "ProfilesSplitContainerControl.Panel2");
            this.ProfilesSplitContainerControl.SplitterPosition = 439;
            // 
            // ProfilesBarDockControl
            // 
            resources.ApplyResources(this.ProfilesBarDockControl, "ProfilesBarDockControl");
            this.ProfilesBarDockControl.CausesValidation = false;
            this.ProfilesBarDockControl.Manager = this.BarManager;
            this.ProfilesBarDockControl.Name = "ProfilesBarDockControl";
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.ProfilesBarDockControl);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ImportBarButtonItem});
            this.BarManager.MaxItemId = 1;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Main menu";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportBarButtonItem)});
            this.MainMenuBar.StandaloneBarDockControl = this.ProfilesBarDockControl;
            resources.ApplyResources(this.MainMenuBar, "MainMenuBar");
            // 
            // ImportBarButtonItem
            // 
            resources.ApplyResources(this.ImportBarButtonItem, "ImportBarButtonItem");
            this.ImportBarButtonItem.Id = 0;
            this.ImportBarButtonItem.Name = "ImportBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            // 
            // ProfilesGridControl
            // 
            resources.ApplyResources(this.ProfilesGridControl, "ProfilesGridControl");
            this.ProfilesGridControl.MainView = this.ProfilesGridView;
            this.ProfilesGridControl.Name = "ProfilesGridControl";
            this.ProfilesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ProfileSelectionFilterEditButton,
            this.ProfileExpansionOptionsCheckedComboBoxEdit,
            this.ProfileDescriptionRepositoryItemMemoExEdit,
            this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit,
            this.ProfileColumnSelectionListRepositoryItemLookUpEdit});
            this.ProfilesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ProfilesGridView});
            // 
            // ProfilesGridView
            // 
            this.ProfilesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProfileNameGridColumn,
            this.ProfileDescriptionGridColumn,
            this.ProfileSelectionFilterGridColumn,
            this.ProfileDirectionGridColumn,
            this.ProfileLimitToFeaturesGridColumn,
            this.ProfileSelectionScope,
            this.ProfileExpansionOptionsGridColumn,
            this.ProfileColumnSelectionListGridColumn,
            this.ProfileGroupGridColumn,
            this.ProfileSubGroupGridColumn});
            this.ProfilesGridView.GridControl = this.ProfilesGridControl;
            this.ProfilesGridView.Name = "ProfilesGridView";
            resources.ApplyResources(this.ProfilesGridView, "ProfilesGridView");
            // 
            // ProfileNameGridColumn
            // 
            resources.ApplyResources(this.ProfileNameGridColumn, "ProfileNameGridColumn");
            this.ProfileNameGridColumn.Name = "ProfileNameGridColumn";
            // 
            // ProfileDescriptionGridColumn
            // 
            resources.ApplyResources(this.ProfileDescriptionGridColumn, "ProfileDescriptionGridColumn");
            this.ProfileDescriptionGridColumn.ColumnEdit = this.ProfileDescriptionRepositoryItemMemoExEdit;
            this.ProfileDescriptionGridColumn.Name = "ProfileDescriptionGridColumn";
            // 
            // ProfileDescriptionRepositoryItemMemoExEdit
            // 
            resources.ApplyResources(this.ProfileDescriptionRepositoryItemMemoExEdit, "ProfileDescriptionRepositoryItemMemoExEdit");
            this.ProfileDescriptionRepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ProfileDescriptionRepositoryItemMemoExEdit.Buttons"))});
            this.ProfileDescriptionRepositoryItemMemoExEdit.Name = "ProfileDescriptionRepositoryItemMemoExEdit";
            this.ProfileDescriptionRepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // ProfileSelectionFilterGridColumn
            // 
            resources.ApplyResources(this.ProfileSelectionFilterGridColumn, "ProfileSelectionFilterGridColumn");
            this.ProfileSelectionFilterGridColumn.ColumnEdit = this.ProfileSelectionFilterEditButton;
            this.ProfileSelectionFilterGridColumn.Name = "ProfileSelectionFilterGridColumn";
            // 
            // ProfileSelectionFilterEditButton
            // 
            this.ProfileSelectionFilterEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ProfileSelectionFilterEditButton.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.ProfileSelectionFilterEditButton.Name = "ProfileSelectionFilterEditButton";
            // 
            // ProfileDirectionGridColumn
            // 
            resources.ApplyResources(this.ProfileDirectionGridColumn, "ProfileDirectionGridColumn");
            this.ProfileDirectionGridColumn.Name = "ProfileDirectionGridColumn";
            // 
            // ProfileLimitToFeaturesGridColumn
            // 
            resources.ApplyResources(this.ProfileLimitToFeaturesGridColumn, "ProfileLimitToFeaturesGridColumn");
            this.ProfileLimitToFeaturesGridColumn.ColumnEdit = this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit;
            this.ProfileLimitToFeaturesGridColumn.Name = "ProfileLimitToFeaturesGridColumn";
            // 
            // ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit, "ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit");
            this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.Buttons"))});
            this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.Name = "ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit";
            // 
            // ProfileSelectionScope
            // 
            resources.ApplyResources(this.ProfileSelectionScope, "ProfileSelectionScope");
            this.ProfileSelectionScope.Name = "ProfileSelectionScope";
            // 
            // ProfileExpansionOptionsGridColumn
            // 
            resources.ApplyResources(this.ProfileExpansionOptionsGridColumn, "ProfileExpansionOptionsGridColumn");
            this.ProfileExpansionOptionsGridColumn.ColumnEdit = this.ProfileExpansionOptionsCheckedComboBoxEdit;
            this.ProfileExpansionOptionsGridColumn.Name = "ProfileExpansionOptionsGridColumn";
            // 
            // ProfileExpansionOptionsCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.ProfileExpansionOptionsCheckedComboBoxEdit, "ProfileExpansionOptionsCheckedComboBoxEdit");
            this.ProfileExpansionOptionsCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ProfileExpansionOptionsCheckedComboBoxEdit.Buttons"))});
            this.ProfileExpansionOptionsCheckedComboBoxEdit.Name = "ProfileExpansionOptionsCheckedComboBoxEdit";
            // 
            // ProfileColumnSelectionListGridColumn
            // 
            resources.ApplyResources(this.ProfileColumnSelectionListGridColumn, "ProfileColumnSelectionListGridColumn");
            this.ProfileColumnSelectionListGridColumn.ColumnEdit = this.ProfileColumnSelectionListRepositoryItemLookUpEdit;
            this.ProfileColumnSelectionListGridColumn.Name = "ProfileColumnSelectionListGridColumn";
            // 
            // ProfileColumnSelectionListRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(this.ProfileColumnSelectionListRepositoryItemLookUpEdit, "ProfileColumnSelectionListRepositoryItemLookUpEdit");
            this.ProfileColumnSelectionListRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ProfileColumnSelectionListRepositoryItemLookUpEdit.Buttons"))});
            this.ProfileColumnSelectionListRepositoryItemLookUpEdit.Name = "ProfileColumnSelectionListRepositoryItemLookUpEdit";
            // 
            // ProfileGroupGridColumn
            // 
            resources.ApplyResources(this.ProfileGroupGridColumn, "ProfileGroupGridColumn");
            this.ProfileGroupGridColumn.Name = "ProfileGroupGridColumn";
            // 
            // ProfileSubGroupGridColumn
            // 
            resources.ApplyResources(this.ProfileSubGroupGridColumn, "ProfileSubGroupGridColumn");
            this.ProfileSubGroupGridColumn.Name = "ProfileSubGroupGridColumn";
            // 
            // FieldsGroupControl
            // 
            resources.ApplyResources(this.FieldsGroupControl, "FieldsGroupControl");
            this.FieldsGroupControl.Controls.Add(this.FieldsGridControl);
            this.FieldsGroupControl.Name = "FieldsGroupControl";
            // 
            // FieldsGridControl
            // 
            resources.ApplyResources(this.FieldsGridControl, "FieldsGridControl");
            this.FieldsGridControl.MainView = this.FieldsGridView;
            this.FieldsGridControl.Name = "FieldsGridControl";
            this.FieldsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.FieldColumnNamesRepositoryItemComboBox,
            this.FieldParameterRepositoryItemDynamicNameEdit,
            this.FieldParameterRepositoryItemComboBoxEdit,
            this.PowerShellScriptRepositoryItemButtonEdit,
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit});
            this.FieldsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FieldsGridView});
            // 
            // FieldsGridView
            // 
            this.FieldsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FieldOrderGridColumn,
            this.FieldColumnNameGridColumn,
            this.FieldDescriptionGridColumn,
            this.FieldParameterGridColumn,
            this.FieldSpecialParameterGridColumn,
            this.FieldUseDisplayValueGridColumn,
            this.FieldDataTypeGridColumn,
            this.FieldPowerShellScriptGridColumn});
            this.FieldsGridView.GridControl = this.FieldsGridControl;
            this.FieldsGridView.Name = "FieldsGridView";
            // 
            // FieldOrderGridColumn
            // 
            resources.ApplyResources(this.FieldOrderGridColumn, "FieldOrderGridColumn");
            this.FieldOrderGridColumn.Name = "FieldOrderGridColumn";
            // 
            // FieldColumnNameGridColumn
            // 
            resources.ApplyResources(this.FieldColumnNameGridColumn, "FieldColumnNameGridColumn");
            this.FieldColumnNameGridColumn.ColumnEdit = this.FieldColumnNamesRepositoryItemComboBox;
            this.FieldColumnNameGridColumn.Name = "FieldColumnNameGridColumn";
            // 
            // FieldColumnNamesRepositoryItemComboBox
            // 
            resources.ApplyResources(this.FieldColumnNamesRepositoryItemComboBox, "FieldColumnNamesRepositoryItemComboBox");
            this.FieldColumnNamesRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("FieldColumnNamesRepositoryItemComboBox.Buttons"))});
            this.FieldColumnNamesRepositoryItemComboBox.Name = "FieldColumnNamesRepositoryItemComboBox";
            // 
            // FieldDescriptionGridColumn
            // 
            resources.ApplyResources(this.FieldDescriptionGridColumn, "FieldDescriptionGridColumn");
            this.FieldDescriptionGridColumn.Name = "FieldDescriptionGridColumn";
            // 
            // FieldParameterGridColumn
            // 
            resources.ApplyResources(this.FieldParameterGridColumn, "FieldParameterGridColumn");
            this.FieldParameterGridColumn.ColumnEdit = this.FieldParameterRepositoryItemDynamicNameEdit;
            this.FieldParameterGridColumn.Name = "FieldParameterGridColumn";
            // 
            // FieldParameterRepositoryItemDynamicNameEdit
            // 
            resources.ApplyResources(this.FieldParameterRepositoryItemDynamicNameEdit, "FieldParameterRepositoryItemDynamicNameEdit");
            this.FieldParameterRepositoryItemDynamicNameEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("FieldParameterRepositoryItemDynamicNameEdit.Buttons"))});
            this.FieldParameterRepositoryItemDynamicNameEdit.Dynamic = false;
            this.FieldParameterRepositoryItemDynamicNameEdit.ModuleList = false;
            this.FieldParameterRepositoryItemDynamicNameEdit.Name = "FieldParameterRepositoryItemDynamicNameEdit";
            this.FieldParameterRepositoryItemDynamicNameEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // FieldSpecialParameterGridColumn
            // 
            resources.ApplyResources(this.FieldSpecialParameterGridColumn, "FieldSpecialParameterGridColumn");
            this.FieldSpecialParameterGridColumn.ColumnEdit = this.FieldSpecialParameterRepositoryItemDynamicNameEdit;
            this.FieldSpecialParameterGridColumn.Name = "FieldSpecialParameterGridColumn";
            // 
            // FieldSpecialParameterRepositoryItemDynamicNameEdit
            // 
            resources.ApplyResources(this.FieldSpecialParameterRepositoryItemDynamicNameEdit, "FieldSpecialParameterRepositoryItemDynamicNameEdit");
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("FieldSpecialParameterRepositoryItemDynamicNameEdit.Buttons"))});
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit.Dynamic = false;
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit.ModuleList = false;
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit.Name = "FieldSpecialParameterRepositoryItemDynamicNameEdit";
            this.FieldSpecialParameterRepositoryItemDynamicNameEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // FieldUseDisplayValueGridColumn
            // 
            resources.ApplyResources(this.FieldUseDisplayValueGridColumn, "FieldUseDisplayValueGridColumn");
            this.FieldUseDisplayValueGridColumn.Name = "FieldUseDisplayValueGridColumn";
            // 
            // FieldDataTypeGridColumn
            // 
            resources.ApplyResources(this.FieldDataTypeGridColumn, "FieldDataTypeGridColumn");
            this.FieldDataTypeGridColumn.Name = "FieldDataTypeGridColumn";
            // 
            // FieldPowerShellScriptGridColumn
            // 
            resources.ApplyResources(this.FieldPowerShellScriptGridColumn, "FieldPowerShellScriptGridColumn");
            this.FieldPowerShellScriptGridColumn.ColumnEdit = this.PowerShellScriptRepositoryItemButtonEdit;
            this.FieldPowerShellScriptGridColumn.Name = "FieldPowerShellScriptGridColumn";
            // 
            // PowerShellScriptRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.PowerShellScriptRepositoryItemButtonEdit, "PowerShellScriptRepositoryItemButtonEdit");
            this.PowerShellScriptRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.PowerShellScriptRepositoryItemButtonEdit.Name = "PowerShellScriptRepositoryItemButtonEdit";
            // 
            // FieldParameterRepositoryItemComboBoxEdit
            // 
            resources.ApplyResources(this.FieldParameterRepositoryItemComboBoxEdit, "FieldParameterRepositoryItemComboBoxEdit");
            this.FieldParameterRepositoryItemComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("FieldParameterRepositoryItemComboBoxEdit.Buttons"))});
            this.FieldParameterRepositoryItemComboBoxEdit.Name = "FieldParameterRepositoryItemComboBoxEdit";
            // 
            // PowerShellNoticeLabelControl
            // 
            this.PowerShellNoticeLabelControl.AllowHtmlString = true;
            resources.ApplyResources(this.PowerShellNoticeLabelControl, "PowerShellNoticeLabelControl");
            this.PowerShellNoticeLabelControl.Name = "PowerShellNoticeLabelControl";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // ProfilesGroupControl
            // 
            resources.ApplyResources(this.ProfilesGroupControl, "ProfilesGroupControl");
            this.ProfilesGroupControl.Controls.Add(this.ProfilesSplitContainerControl);
            this.ProfilesGroupControl.Name = "ProfilesGroupControl";
            // 
            // FabAncillaryProcessingNoticeLabelControl
            // 
            resources.ApplyResources(this.FabAncillaryProcessingNoticeLabelControl, "FabAncillaryProcessingNoticeLabelControl");
            this.FabAncillaryProcessingNoticeLabelControl.Name = "FabAncillaryProcessingNoticeLabelControl";
            // 
            // ModifyDataProfileNoticeLabelControl
            // 
            resources.ApplyResources(this.ModifyDataProfileNoticeLabelControl, "ModifyDataProfileNoticeLabelControl");
            this.ModifyDataProfileNoticeLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ModifyDataProfileNoticeLabelControl.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ModifyDataProfileNoticeLabelControl.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("ModifyDataProfileNoticeLabelControl.ImageOptions.Image");
            this.ModifyDataProfileNoticeLabelControl.Name = "ModifyDataProfileNoticeLabelControl";
            // 
            // DataProfilesConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ModifyDataProfileNoticeLabelControl);
            this.Controls.Add(this.FabAncillaryProcessingNoticeLabelControl);
            this.Controls.Add(this.PowerShellNoticeLabelControl);
            this.Controls.Add(this.ProfilesGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DataProfilesConfiguration";
            this.Load += new System.EventHandler(this.InitializeGrids);
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl.Panel1).EndInit();
            this.ProfilesSplitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl.Panel2).EndInit();
            this.ProfilesSplitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ProfilesSplitContainerControl).EndInit();
            this.ProfilesSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.BarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileDescriptionRepositoryItemMemoExEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileSelectionFilterEditButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileExpansionOptionsCheckedComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfileColumnSelectionListRepositoryItemLookUpEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldsGroupControl).EndInit();
            this.FieldsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.FieldsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldColumnNamesRepositoryItemComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldParameterRepositoryItemDynamicNameEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldSpecialParameterRepositoryItemDynamicNameEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PowerShellScriptRepositoryItemButtonEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.FieldParameterRepositoryItemComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ProfilesGroupControl).EndInit();
            this.ProfilesGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
