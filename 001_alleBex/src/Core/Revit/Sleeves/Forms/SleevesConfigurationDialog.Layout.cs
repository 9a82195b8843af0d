/*
 * Builds three tabs: sleeve-rule and box-out grids, plus settings; each grid's family columns
 * share one type selector.
 */
namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurationProvider<SleevesConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Every control is BeginInit/suspended before configuration and ended/resumed afterward,
        /// so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SleevesConfigurationDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.SleevesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SleevesGridControl = new DevExpress.XtraGrid.GridControl();
            this.SleevesGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.SleevesSelectionGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesSelectionFilterNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesHostGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesHostFilterNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesSleeveGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesSleeveFamilyFilePathGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesFamilyFilePathRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.SleevesSleeveFamilyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesFamilyRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesSleeveTypeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesTypeRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesOversizingGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesIncrementWidthByOptionGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesIncrementWidthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesIncrementWidthRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SleevesIncrementLengthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesEvaluateInsulationGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SleevesBlankBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.SleevesConvertToBoxOutColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SleevesConvertToBoxOutComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesHostFamilyRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.IncrementWidthRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SleevesHostTypeGridLookupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BoxOutTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BoxOutGridControl = new DevExpress.XtraGrid.GridControl();
            this.BoxOutGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.BoxesBlank1GridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesRuleNameGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesLoadedFilePathGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesLoadedFilePathButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.BoxesBoxOutFamilyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutFamilyComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxesBoxOutTypeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesBoxOutTypeComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxesBlank2GridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesAssociationMethodGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesAssociationValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesOversizingGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BoxesIncrementHeightValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesIncrementWidthValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesLengthExtensionValueGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesEvaluateInsulationGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PlacementViewGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.PlacementViewComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PlaceAlignmentLocksCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.StatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.StatusOnPlacementComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.StatusOnPlacementLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SourceInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UseSourceElementLevelCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.LinkedModelsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LinkedModelsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.IncludePrimaryModelAsSourceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ToolBar = new DevExpress.XtraBars.Bar();
            this.IncrementWidthValueRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BoxOutFamilyTypeNamesComponent = new alleBex.FamilyTypeSelector(this.components);
            this.SleeveFamilyTypeNamesComponent = new alleBex.FamilyTypeSelector(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.SleevesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesFamilyFilePathRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesFamilyRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesTypeRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesIncrementWidthByOptionRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesIncrementWidthRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesEvaluateInsulationRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesConvertToBoxOutComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesHostFamilyRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncrementWidthRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesHostTypeGridLookupRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            this.BoxOutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesLoadedFilePathButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesBoxOutFamilyComboBoxRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesBoxOutTypeComboBoxRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesEvaluateInsulationRepositoryItemCheckEdit)).BeginInit();
            this.SettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementViewGroupControl)).BeginInit();
            this.PlacementViewGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementViewComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlaceAlignmentLocksCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGroupControl)).BeginInit();
            this.StatusGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOnPlacementComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceInfoGroupControl)).BeginInit();
            this.SourceInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseSourceElementLevelCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsGroupControl)).BeginInit();
            this.LinkedModelsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludePrimaryModelAsSourceCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncrementWidthValueRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutFamilyTypeNamesComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleeveFamilyTypeNamesComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.LogoVisible = true;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.SleevesTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SleevesTabPage,
            this.BoxOutTabPage,
            this.SettingsTabPage});
            // 
            // SleevesTabPage
            // 
            this.SleevesTabPage.Controls.Add(this.SleevesGridControl);
            this.SleevesTabPage.Name = "SleevesTabPage";
            resources.ApplyResources(this.SleevesTabPage, "SleevesTabPage");
            // 
            // SleevesGridControl
            // 
            resources.ApplyResources(this.SleevesGridControl, "SleevesGridControl");
            this.SleevesGridControl.MainView = this.SleevesGridView;
            this.SleevesGridControl.Name = "SleevesGridControl";
            this.SleevesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox,
            this.SleevesTypeRepositoryItemComboBox,
            this.SleevesHostFamilyRepositoryItemComboBox,
            this.SleevesFamilyRepositoryItemComboBox,
            this.SleevesIncrementWidthRepositoryItemTextEdit,
            this.IncrementWidthRepositoryItemComboBox,
            this.SleevesFamilyFilePathRepositoryItemButtonEdit,
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit,
            this.SleevesHostTypeGridLookupRepositoryItem,
            this.SleevesConvertToBoxOutComboBox});
            this.SleevesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SleevesGridView});
            // 
            // SleevesGridView
            // 
            this.SleevesGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.SleevesSelectionGridBand,
            this.SleevesHostGridBand,
            this.SleevesSleeveGridBand,
            this.SleevesOversizingGridBand,
            this.SleevesBlankBand1});
            this.SleevesGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.SleevesSelectionFilterNameGridColumn,
            this.SleevesHostFilterNameGridColumn,
            this.SleevesSleeveFamilyFilePathGridColumn,
            this.SleevesSleeveFamilyGridColumn,
            this.SleevesSleeveTypeGridColumn,
            this.SleevesIncrementLengthValueGridColumn,
            this.SleevesIncrementWidthByOptionGridColumn,
            this.SleevesIncrementWidthValueGridColumn,
            this.SleevesEvaluateInsulationGridColumn,
            this.SleevesConvertToBoxOutColumn});
            this.SleevesGridView.GridControl = this.SleevesGridControl;
            this.SleevesGridView.Name = "SleevesGridView";
            // 
            // SleevesSelectionGridBand
            // 
            resources.ApplyResources(this.SleevesSelectionGridBand, "SleevesSelectionGridBand");
            this.SleevesSelectionGridBand.Columns.Add(this.SleevesSelectionFilterNameGridColumn);
            this.SleevesSelectionGridBand.VisibleIndex = 0;
            // 
            // SleevesSelectionFilterNameGridColumn
            // 
            resources.ApplyResources(this.SleevesSelectionFilterNameGridColumn, "SleevesSelectionFilterNameGridColumn");
            this.SleevesSelectionFilterNameGridColumn.Name = "SleevesSelectionFilterNameGridColumn";
            // 
            // SleevesHostGridBand
            // 
            resources.ApplyResources(this.SleevesHostGridBand, "SleevesHostGridBand");
            this.SleevesHostGridBand.Columns.Add(this.SleevesHostFilterNameGridColumn);
            this.SleevesHostGridBand.VisibleIndex = 1;
            // 
            // SleevesHostFilterNameGridColumn
            // 
            resources.ApplyResources(this.SleevesHostFilterNameGridColumn, "SleevesHostFilterNameGridColumn");
            this.SleevesHostFilterNameGridColumn.Name = "SleevesHostFilterNameGridColumn";
            // 
            // SleevesSleeveGridBand
            // 
            resources.ApplyResources(this.SleevesSleeveGridBand, "SleevesSleeveGridBand");
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveFamilyFilePathGridColumn);
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveFamilyGridColumn);
            this.SleevesSleeveGridBand.Columns.Add(this.SleevesSleeveTypeGridColumn);
            this.SleevesSleeveGridBand.VisibleIndex = 2;
            // 
            // SleevesSleeveFamilyFilePathGridColumn
            // 
            resources.ApplyResources(this.SleevesSleeveFamilyFilePathGridColumn, "SleevesSleeveFamilyFilePathGridColumn");
            this.SleevesSleeveFamilyFilePathGridColumn.ColumnEdit = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            this.SleevesSleeveFamilyFilePathGridColumn.Name = "SleevesSleeveFamilyFilePathGridColumn";
            // 
            // SleevesFamilyFilePathRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.SleevesFamilyFilePathRepositoryItemButtonEdit, "SleevesFamilyFilePathRepositoryItemButtonEdit");
            this.SleevesFamilyFilePathRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.SleevesFamilyFilePathRepositoryItemButtonEdit.Name = "SleevesFamilyFilePathRepositoryItemButtonEdit";
            // 
            // SleevesSleeveFamilyGridColumn
            // 
            resources.ApplyResources(this.SleevesSleeveFamilyGridColumn, "SleevesSleeveFamilyGridColumn");
            this.SleevesSleeveFamilyGridColumn.ColumnEdit = this.SleevesFamilyRepositoryItemComboBox;
            this.SleevesSleeveFamilyGridColumn.Name = "SleevesSleeveFamilyGridColumn";
            // 
            // SleevesFamilyRepositoryItemComboBox
            // 
            resources.ApplyResources(this.SleevesFamilyRepositoryItemComboBox, "SleevesFamilyRepositoryItemComboBox");
            this.SleevesFamilyRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesFamilyRepositoryItemComboBox.Name = "SleevesFamilyRepositoryItemComboBox";
            // 
            // SleevesSleeveTypeGridColumn
            // 
            resources.ApplyResources(this.SleevesSleeveTypeGridColumn, "SleevesSleeveTypeGridColumn");
            this.SleevesSleeveTypeGridColumn.ColumnEdit = this.SleevesTypeRepositoryItemComboBox;
            this.SleevesSleeveTypeGridColumn.Name = "SleevesSleeveTypeGridColumn";
            // 
            // SleevesTypeRepositoryItemComboBox
            // 
            resources.ApplyResources(this.SleevesTypeRepositoryItemComboBox, "SleevesTypeRepositoryItemComboBox");
            this.SleevesTypeRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesTypeRepositoryItemComboBox.Name = "SleevesTypeRepositoryItemComboBox";
            // 
            // SleevesOversizingGridBand
            // 
            resources.ApplyResources(this.SleevesOversizingGridBand, "SleevesOversizingGridBand");
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementWidthByOptionGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementWidthValueGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesIncrementLengthValueGridColumn);
            this.SleevesOversizingGridBand.Columns.Add(this.SleevesEvaluateInsulationGridColumn);
            this.SleevesOversizingGridBand.VisibleIndex = 3;
            // 
            // SleevesIncrementWidthByOptionGridColumn
            // 
            resources.ApplyResources(this.SleevesIncrementWidthByOptionGridColumn, "SleevesIncrementWidthByOptionGridColumn");
            this.SleevesIncrementWidthByOptionGridColumn.ColumnEdit = this.SleevesIncrementWidthByOptionRepositoryItemComboBox;
            this.SleevesIncrementWidthByOptionGridColumn.Name = "SleevesIncrementWidthByOptionGridColumn";
            // 
            // SleevesIncrementWidthByOptionRepositoryItemComboBox
            // 
            resources.ApplyResources(this.SleevesIncrementWidthByOptionRepositoryItemComboBox, "SleevesIncrementWidthByOptionRepositoryItemComboBox");
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesIncrementWidthByOptionRepositoryItemComboBox.Name = "SleevesIncrementWidthByOptionRepositoryItemComboBox";
            // 
            // SleevesIncrementWidthValueGridColumn
            // 
            resources.ApplyResources(this.SleevesIncrementWidthValueGridColumn, "SleevesIncrementWidthValueGridColumn");
            this.SleevesIncrementWidthValueGridColumn.ColumnEdit = this.SleevesIncrementWidthRepositoryItemTextEdit;
            this.SleevesIncrementWidthValueGridColumn.Name = "SleevesIncrementWidthValueGridColumn";
            // 
            // SleevesIncrementWidthRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.SleevesIncrementWidthRepositoryItemTextEdit, "SleevesIncrementWidthRepositoryItemTextEdit");
            this.SleevesIncrementWidthRepositoryItemTextEdit.Name = "SleevesIncrementWidthRepositoryItemTextEdit";
            // 
            // SleevesIncrementLengthValueGridColumn
            // 
            resources.ApplyResources(this.SleevesIncrementLengthValueGridColumn, "SleevesIncrementLengthValueGridColumn");
            this.SleevesIncrementLengthValueGridColumn.Name = "SleevesIncrementLengthValueGridColumn";
            // 
            // SleevesEvaluateInsulationGridColumn
            // 
            resources.ApplyResources(this.SleevesEvaluateInsulationGridColumn, "SleevesEvaluateInsulationGridColumn");
            this.SleevesEvaluateInsulationGridColumn.ColumnEdit = this.SleevesEvaluateInsulationRepositoryItemCheckEdit;
            this.SleevesEvaluateInsulationGridColumn.Name = "SleevesEvaluateInsulationGridColumn";
            // 
            // SleevesEvaluateInsulationRepositoryItemCheckEdit
            // 
            resources.ApplyResources(this.SleevesEvaluateInsulationRepositoryItemCheckEdit, "SleevesEvaluateInsulationRepositoryItemCheckEdit");
            this.SleevesEvaluateInsulationRepositoryItemCheckEdit.Name = "SleevesEvaluateInsulationRepositoryItemCheckEdit";
            // 
            // SleevesBlankBand1
            // 
            this.SleevesBlankBand1.Columns.Add(this.SleevesConvertToBoxOutColumn);
            resources.ApplyResources(this.SleevesBlankBand1, "SleevesBlankBand1");
            this.SleevesBlankBand1.VisibleIndex = 4;
            // 
            // SleevesConvertToBoxOutColumn
            // 
            resources.ApplyResources(this.SleevesConvertToBoxOutColumn, "SleevesConvertToBoxOutColumn");
            this.SleevesConvertToBoxOutColumn.ColumnEdit = this.SleevesConvertToBoxOutComboBox;
            this.SleevesConvertToBoxOutColumn.Name = "SleevesConvertToBoxOutColumn";
            // 
            // SleevesConvertToBoxOutComboBox
            // 
            resources.ApplyResources(this.SleevesConvertToBoxOutComboBox, "SleevesConvertToBoxOutComboBox");
            this.SleevesConvertToBoxOutComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesConvertToBoxOutComboBox.Name = "SleevesConvertToBoxOutComboBox";
            // 
            // SleevesHostFamilyRepositoryItemComboBox
            // 
            resources.ApplyResources(this.SleevesHostFamilyRepositoryItemComboBox, "SleevesHostFamilyRepositoryItemComboBox");
            this.SleevesHostFamilyRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesHostFamilyRepositoryItemComboBox.Name = "SleevesHostFamilyRepositoryItemComboBox";
            // 
            // IncrementWidthRepositoryItemComboBox
            // 
            resources.ApplyResources(this.IncrementWidthRepositoryItemComboBox, "IncrementWidthRepositoryItemComboBox");
            this.IncrementWidthRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IncrementWidthRepositoryItemComboBox.Name = "IncrementWidthRepositoryItemComboBox";
            // 
            // SleevesHostTypeGridLookupRepositoryItem
            // 
            resources.ApplyResources(this.SleevesHostTypeGridLookupRepositoryItem, "SleevesHostTypeGridLookupRepositoryItem");
            this.SleevesHostTypeGridLookupRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SleevesHostTypeGridLookupRepositoryItem.Name = "SleevesHostTypeGridLookupRepositoryItem";
            this.SleevesHostTypeGridLookupRepositoryItem.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // BoxOutTabPage
            // 
            this.BoxOutTabPage.Controls.Add(this.BoxOutGridControl);
            this.BoxOutTabPage.Name = "BoxOutTabPage";
            resources.ApplyResources(this.BoxOutTabPage, "BoxOutTabPage");
            // 
            // BoxOutGridControl
            // 
            resources.ApplyResources(this.BoxOutGridControl, "BoxOutGridControl");
            this.BoxOutGridControl.MainView = this.BoxOutGridView;
            this.BoxOutGridControl.Name = "BoxOutGridControl";
            this.BoxOutGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit,
            this.BoxesBoxOutFamilyComboBoxRepositoryItem,
            this.BoxesBoxOutTypeComboBoxRepositoryItem,
            this.BoxesLoadedFilePathButtonEdit});
            this.BoxOutGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BoxOutGridView});
            // 
            // BoxOutGridView
            // 
            this.BoxOutGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.BoxesBlank1GridBand,
            this.BoxesBoxOutGridBand,
            this.BoxesBlank2GridBand,
            this.BoxesOversizingGridBand});
            this.BoxOutGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.BoxesRuleNameGridColumn,
            this.BoxesBoxOutFamilyGridColumn,
            this.BoxesBoxOutTypeGridColumn,
            this.BoxesLoadedFilePathGridColumn,
            this.BoxesAssociationMethodGridColumn,
            this.BoxesAssociationValueGridColumn,
            this.BoxesIncrementHeightValueGridColumn,
            this.BoxesIncrementWidthValueGridColumn,
            this.BoxesLengthExtensionValueGridColumn,
            this.BoxesEvaluateInsulationGridColumn});
            this.BoxOutGridView.GridControl = this.BoxOutGridControl;
            this.BoxOutGridView.Name = "BoxOutGridView";
            // 
            // BoxesBlank1GridBand
            // 
            this.BoxesBlank1GridBand.Columns.Add(this.BoxesRuleNameGridColumn);
            resources.ApplyResources(this.BoxesBlank1GridBand, "BoxesBlank1GridBand");
            this.BoxesBlank1GridBand.VisibleIndex = 0;
            // 
            // BoxesRuleNameGridColumn
            // 
            resources.ApplyResources(this.BoxesRuleNameGridColumn, "BoxesRuleNameGridColumn");
            this.BoxesRuleNameGridColumn.Name = "BoxesRuleNameGridColumn";
            // 
            // BoxesBoxOutGridBand
            // 
            resources.ApplyResources(this.BoxesBoxOutGridBand, "BoxesBoxOutGridBand");
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesLoadedFilePathGridColumn);
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesBoxOutFamilyGridColumn);
            this.BoxesBoxOutGridBand.Columns.Add(this.BoxesBoxOutTypeGridColumn);
            this.BoxesBoxOutGridBand.VisibleIndex = 1;
            // 
            // BoxesLoadedFilePathGridColumn
            // 
            resources.ApplyResources(this.BoxesLoadedFilePathGridColumn, "BoxesLoadedFilePathGridColumn");
            this.BoxesLoadedFilePathGridColumn.ColumnEdit = this.BoxesLoadedFilePathButtonEdit;
            this.BoxesLoadedFilePathGridColumn.Name = "BoxesLoadedFilePathGridColumn";
            // 
            // BoxesLoadedFilePathButtonEdit
            // 
            resources.ApplyResources(this.BoxesLoadedFilePathButtonEdit, "BoxesLoadedFilePathButtonEdit");
            this.BoxesLoadedFilePathButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.BoxesLoadedFilePathButtonEdit.Name = "BoxesLoadedFilePathButtonEdit";
            // 
            // BoxesBoxOutFamilyGridColumn
            // 
            resources.ApplyResources(this.BoxesBoxOutFamilyGridColumn, "BoxesBoxOutFamilyGridColumn");
            this.BoxesBoxOutFamilyGridColumn.ColumnEdit = this.BoxesBoxOutFamilyComboBoxRepositoryItem;
            this.BoxesBoxOutFamilyGridColumn.Name = "BoxesBoxOutFamilyGridColumn";
            // 
            // BoxesBoxOutFamilyComboBoxRepositoryItem
            // 
            resources.ApplyResources(this.BoxesBoxOutFamilyComboBoxRepositoryItem, "BoxesBoxOutFamilyComboBoxRepositoryItem");
            this.BoxesBoxOutFamilyComboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BoxesBoxOutFamilyComboBoxRepositoryItem.Name = "BoxesBoxOutFamilyComboBoxRepositoryItem";
            // 
            // BoxesBoxOutTypeGridColumn
            // 
            resources.ApplyResources(this.BoxesBoxOutTypeGridColumn, "BoxesBoxOutTypeGridColumn");
            this.BoxesBoxOutTypeGridColumn.ColumnEdit = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            this.BoxesBoxOutTypeGridColumn.Name = "BoxesBoxOutTypeGridColumn";
            // 
            // BoxesBoxOutTypeComboBoxRepositoryItem
            // 
            resources.ApplyResources(this.BoxesBoxOutTypeComboBoxRepositoryItem, "BoxesBoxOutTypeComboBoxRepositoryItem");
            this.BoxesBoxOutTypeComboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BoxesBoxOutTypeComboBoxRepositoryItem.Name = "BoxesBoxOutTypeComboBoxRepositoryItem";
            // 
            // BoxesBlank2GridBand
            // 
            this.BoxesBlank2GridBand.Columns.Add(this.BoxesAssociationMethodGridColumn);
            this.BoxesBlank2GridBand.Columns.Add(this.BoxesAssociationValueGridColumn);
            resources.ApplyResources(this.BoxesBlank2GridBand, "BoxesBlank2GridBand");
            this.BoxesBlank2GridBand.VisibleIndex = 2;
            // 
            // BoxesAssociationMethodGridColumn
            // 
            resources.ApplyResources(this.BoxesAssociationMethodGridColumn, "BoxesAssociationMethodGridColumn");
            this.BoxesAssociationMethodGridColumn.Name = "BoxesAssociationMethodGridColumn";
            // 
            // BoxesAssociationValueGridColumn
            // 
            resources.ApplyResources(this.BoxesAssociationValueGridColumn, "BoxesAssociationValueGridColumn");
            this.BoxesAssociationValueGridColumn.Name = "BoxesAssociationValueGridColumn";
            // 
            // BoxesOversizingGridBand
            // 
            resources.ApplyResources(this.BoxesOversizingGridBand, "BoxesOversizingGridBand");
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesIncrementHeightValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesIncrementWidthValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesLengthExtensionValueGridColumn);
            this.BoxesOversizingGridBand.Columns.Add(this.BoxesEvaluateInsulationGridColumn);
            this.BoxesOversizingGridBand.VisibleIndex = 3;
            // 
            // BoxesIncrementHeightValueGridColumn
            // 
            resources.ApplyResources(this.BoxesIncrementHeightValueGridColumn, "BoxesIncrementHeightValueGridColumn");
            this.BoxesIncrementHeightValueGridColumn.Name = "BoxesIncrementHeightValueGridColumn";
            // 
            // BoxesIncrementWidthValueGridColumn
            // 
            resources.ApplyResources(this.BoxesIncrementWidthValueGridColumn, "BoxesIncrementWidthValueGridColumn");
            this.BoxesIncrementWidthValueGridColumn.Name = "BoxesIncrementWidthValueGridColumn";
            // 
            // BoxesLengthExtensionValueGridColumn
            // 
            resources.ApplyResources(this.BoxesLengthExtensionValueGridColumn, "BoxesLengthExtensionValueGridColumn");
            this.BoxesLengthExtensionValueGridColumn.Name = "BoxesLengthExtensionValueGridColumn";
            // 
            // BoxesEvaluateInsulationGridColumn
            // 
            resources.ApplyResources(this.BoxesEvaluateInsulationGridColumn, "BoxesEvaluateInsulationGridColumn");
            this.BoxesEvaluateInsulationGridColumn.ColumnEdit = this.BoxesEvaluateInsulationRepositoryItemCheckEdit;
            this.BoxesEvaluateInsulationGridColumn.Name = "BoxesEvaluateInsulationGridColumn";
            // 
            // BoxesEvaluateInsulationRepositoryItemCheckEdit
            // 
            resources.ApplyResources(this.BoxesEvaluateInsulationRepositoryItemCheckEdit, "BoxesEvaluateInsulationRepositoryItemCheckEdit");
            this.BoxesEvaluateInsulationRepositoryItemCheckEdit.Name = "BoxesEvaluateInsulationRepositoryItemCheckEdit";
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add(this.PlacementViewGroupControl);
            this.SettingsTabPage.Controls.Add(this.PlaceAlignmentLocksCheckEdit);
            this.SettingsTabPage.Controls.Add(this.StatusGroupControl);
            this.SettingsTabPage.Controls.Add(this.SourceInfoGroupControl);
            this.SettingsTabPage.Name = "SettingsTabPage";
            resources.ApplyResources(this.SettingsTabPage, "SettingsTabPage");
            // 
            // PlacementViewGroupControl
            // 
            resources.ApplyResources(this.PlacementViewGroupControl, "PlacementViewGroupControl");
            this.PlacementViewGroupControl.Controls.Add(this.PlacementViewComboBoxEdit);
            this.PlacementViewGroupControl.Name = "PlacementViewGroupControl";
            // 
            // PlacementViewComboBoxEdit
            // 
            resources.ApplyResources(this.PlacementViewComboBoxEdit, "PlacementViewComboBoxEdit");
            this.PlacementViewComboBoxEdit.Name = "PlacementViewComboBoxEdit";
            this.PlacementViewComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // PlaceAlignmentLocksCheckEdit
            // 
            resources.ApplyResources(this.PlaceAlignmentLocksCheckEdit, "PlaceAlignmentLocksCheckEdit");
            this.PlaceAlignmentLocksCheckEdit.Name = "PlaceAlignmentLocksCheckEdit";
            this.PlaceAlignmentLocksCheckEdit.Properties.Caption = "Place Alignment Locks";
            // 
            // StatusGroupControl
            // 
            resources.ApplyResources(this.StatusGroupControl, "StatusGroupControl");
            this.StatusGroupControl.Controls.Add(this.StatusOnPlacementComboBoxEdit);
            this.StatusGroupControl.Controls.Add(this.StatusOnPlacementLabelControl);
            this.StatusGroupControl.Name = "StatusGroupControl";
            // 
            // StatusOnPlacementComboBoxEdit
            // 
            resources.ApplyResources(this.StatusOnPlacementComboBoxEdit, "StatusOnPlacementComboBoxEdit");
            this.StatusOnPlacementComboBoxEdit.Name = "StatusOnPlacementComboBoxEdit";
            this.StatusOnPlacementComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // StatusOnPlacementLabelControl
            // 
            resources.ApplyResources(this.StatusOnPlacementLabelControl, "StatusOnPlacementLabelControl");
            this.StatusOnPlacementLabelControl.Name = "StatusOnPlacementLabelControl";
            // 
            // SourceInfoGroupControl
            // 
            resources.ApplyResources(this.SourceInfoGroupControl, "SourceInfoGroupControl");
            this.SourceInfoGroupControl.Controls.Add(this.UseSourceElementLevelCheckEdit);
            this.SourceInfoGroupControl.Controls.Add(this.LinkedModelsGroupControl);
            this.SourceInfoGroupControl.Controls.Add(this.IncludePrimaryModelAsSourceCheckEdit);
            this.SourceInfoGroupControl.Name = "SourceInfoGroupControl";
            // 
            // UseSourceElementLevelCheckEdit
            // 
            resources.ApplyResources(this.UseSourceElementLevelCheckEdit, "UseSourceElementLevelCheckEdit");
            this.UseSourceElementLevelCheckEdit.Name = "UseSourceElementLevelCheckEdit";
            this.UseSourceElementLevelCheckEdit.Properties.Caption = "Use Source Element Level";
            // 
            // LinkedModelsGroupControl
            // 
            resources.ApplyResources(this.LinkedModelsGroupControl, "LinkedModelsGroupControl");
            this.LinkedModelsGroupControl.Controls.Add(this.LinkedModelsCheckedListBoxControl);
            this.LinkedModelsGroupControl.Name = "LinkedModelsGroupControl";
            // 
            // LinkedModelsCheckedListBoxControl
            // 
            resources.ApplyResources(this.LinkedModelsCheckedListBoxControl, "LinkedModelsCheckedListBoxControl");
            this.LinkedModelsCheckedListBoxControl.Name = "LinkedModelsCheckedListBoxControl";
            // 
            // IncludePrimaryModelAsSourceCheckEdit
            // 
            resources.ApplyResources(this.IncludePrimaryModelAsSourceCheckEdit, "IncludePrimaryModelAsSourceCheckEdit");
            this.IncludePrimaryModelAsSourceCheckEdit.Name = "IncludePrimaryModelAsSourceCheckEdit";
            this.IncludePrimaryModelAsSourceCheckEdit.Properties.Caption = "Include Primary Model As Source";
            // 
            // IncrementWidthValueRepositoryItemComboBox
            // 
            resources.ApplyResources(this.IncrementWidthValueRepositoryItemComboBox, "IncrementWidthValueRepositoryItemComboBox");
            this.IncrementWidthValueRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IncrementWidthValueRepositoryItemComboBox.Name = "IncrementWidthValueRepositoryItemComboBox";
            // 
            // BoxOutFamilyTypeNamesComponent
            // 
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.BoxesLoadedFilePathButtonEdit;
            this.BoxOutFamilyTypeNamesComponent.FamilyFilePathColumn = this.BoxesLoadedFilePathGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyNameColumn = this.BoxesBoxOutFamilyGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeColumn = this.BoxesBoxOutTypeGridColumn;
            this.BoxOutFamilyTypeNamesComponent.FamilyTypeComboBox = this.BoxesBoxOutTypeComboBoxRepositoryItem;
            // 
            // SleeveFamilyTypeNamesComponent
            // 
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathBrowseButton = this.SleevesFamilyFilePathRepositoryItemButtonEdit;
            this.SleeveFamilyTypeNamesComponent.FamilyFilePathColumn = this.SleevesSleeveFamilyFilePathGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyNameColumn = this.SleevesSleeveFamilyGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeColumn = this.SleevesSleeveTypeGridColumn;
            this.SleeveFamilyTypeNamesComponent.FamilyTypeComboBox = this.SleevesTypeRepositoryItemComboBox;
            // 
            // SleevesConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "SleevesConfigurationDialog";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.SleevesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SleevesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesFamilyFilePathRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesFamilyRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesTypeRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesIncrementWidthByOptionRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesIncrementWidthRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesEvaluateInsulationRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesConvertToBoxOutComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesHostFamilyRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncrementWidthRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleevesHostTypeGridLookupRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            this.BoxOutTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesLoadedFilePathButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesBoxOutFamilyComboBoxRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesBoxOutTypeComboBoxRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxesEvaluateInsulationRepositoryItemCheckEdit)).EndInit();
            this.SettingsTabPage.ResumeLayout(false);
            this.SettingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementViewGroupControl)).EndInit();
            this.PlacementViewGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlacementViewComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlaceAlignmentLocksCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGroupControl)).EndInit();
            this.StatusGroupControl.ResumeLayout(false);
            this.StatusGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOnPlacementComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceInfoGroupControl)).EndInit();
            this.SourceInfoGroupControl.ResumeLayout(false);
            this.SourceInfoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseSourceElementLevelCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsGroupControl)).EndInit();
            this.LinkedModelsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludePrimaryModelAsSourceCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncrementWidthValueRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxOutFamilyTypeNamesComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleeveFamilyTypeNamesComponent)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
