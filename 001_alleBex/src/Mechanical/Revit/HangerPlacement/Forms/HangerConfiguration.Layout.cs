/*
 * Builds the hanger configuration form: four tabs holding a banded hanger grid, collision and
 * highlight options, a rod embed grid and linked-model source choices, with text, sizes and
 * positions loaded from resources.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Mechanical.Revit.HangerPlacement.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    internal sealed partial class HangerConfiguration
        : alleBex.Core.Revit.ValidatableForm, alleBex.IConfigurationProvider<HangerConfigurationData>, alleBex.ICommandInfo
    {
        /// <summary>
        /// Settings go between BeginInit/SuspendLayout and EndInit/ResumeLayout so layout runs once
        /// at the end; both hanger columns share one combo editor, and BindHangerGridColumns runs
        /// on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerConfiguration));
            this.ClashHighlightColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.CollisionAdjustmentGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IgnoreListTextBox = new DevExpress.XtraEditors.TextEdit();
            this.IgnoreListLabel = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentHighlightCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CollisionToleranceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentEnabledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CollisionAdjustmentIntervalLabel = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentMaximumTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CollisionAdjustmentMaximumLabel = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CollisionToleranceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ClashHighlightColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.HangerConfigurationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.HangerGridControl = new DevExpress.XtraGrid.GridControl();
            this.HangerBandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.HangerApplyToGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.TypeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ServiceGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.MaterialGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.SizeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.HangerPlacementGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.StraightSpacingGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.EndSpacingGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.JointSpacingGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BranchSpacingGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.HangerTypesGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.HangerGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.HangersRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.HangerWithInsulationGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.HangerOptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.UseHalfPerimeterCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.EmbedConfigurationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.RodEmbedGridControl = new DevExpress.XtraGrid.GridControl();
            this.RodEmbedGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RodEmbedNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedRodSizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedRodSizeItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RodEmbedDepthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedRoundingGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedDeckTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedDeckTypeItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RodEmbedFamilyNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedFamilyTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedFamilyTypeItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RodEmbedFamilyFilePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RodEmbedFamilyFilePathItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.EmbedOptionTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.SourceInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LinkedModelsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.LinkedModelsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.IncludePrimaryModelAsSourceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HangerBar = new DevExpress.XtraBars.Bar();
            this.RodEmbedBar = new DevExpress.XtraBars.Bar();
            this.FormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.FamilyTypeNames = new alleBex.FamilyTypeSelector(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).BeginInit();
            this.CollisionAdjustmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreListTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentHighlightCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentEnabledCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentMaximumTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentIntervalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionToleranceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.HangerConfigurationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerBandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangersRepositoryItemComboBox)).BeginInit();
            this.HangerOptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseHalfPerimeterCheckEdit.Properties)).BeginInit();
            this.EmbedConfigurationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedRodSizeItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedDeckTypeItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedFamilyTypeItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedFamilyFilePathItemButtonEdit)).BeginInit();
            this.EmbedOptionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SourceInfoGroupControl)).BeginInit();
            this.SourceInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsGroupControl)).BeginInit();
            this.LinkedModelsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludePrimaryModelAsSourceCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyTypeNames)).BeginInit();
            this.SuspendLayout();
            // 
            // ClashHighlightColorEdit
            // 
            resources.ApplyResources(this.ClashHighlightColorEdit, "ClashHighlightColorEdit");
            this.ClashHighlightColorEdit.Name = "ClashHighlightColorEdit";
            this.ClashHighlightColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ClashHighlightColorEdit.Properties.Buttons"))))});
            this.ClashHighlightColorEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // CollisionAdjustmentGroupControl
            // 
            this.CollisionAdjustmentGroupControl.Controls.Add(this.IgnoreListTextBox);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.IgnoreListLabel);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentHighlightCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionToleranceLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentEnabledCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentIntervalLabel);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentMaximumTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentMaximumLabel);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentIntervalTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionToleranceComboBoxEdit);
            resources.ApplyResources(this.CollisionAdjustmentGroupControl, "CollisionAdjustmentGroupControl");
            this.CollisionAdjustmentGroupControl.Name = "CollisionAdjustmentGroupControl";
            // 
            // IgnoreListTextBox
            // 
            resources.ApplyResources(this.IgnoreListTextBox, "IgnoreListTextBox");
            this.IgnoreListTextBox.Name = "IgnoreListTextBox";
            // 
            // IgnoreListLabel
            // 
            resources.ApplyResources(this.IgnoreListLabel, "IgnoreListLabel");
            this.IgnoreListLabel.Name = "IgnoreListLabel";
            // 
            // CollisionAdjustmentHighlightCheckEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentHighlightCheckEdit, "CollisionAdjustmentHighlightCheckEdit");
            this.CollisionAdjustmentHighlightCheckEdit.Name = "CollisionAdjustmentHighlightCheckEdit";
            this.CollisionAdjustmentHighlightCheckEdit.Properties.AutoWidth = true;
            this.CollisionAdjustmentHighlightCheckEdit.Properties.Caption = resources.GetString("CollisionAdjustmentHighlightCheckEdit.Properties.Caption");
            this.CollisionAdjustmentHighlightCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // CollisionToleranceLabelControl
            // 
            resources.ApplyResources(this.CollisionToleranceLabelControl, "CollisionToleranceLabelControl");
            this.CollisionToleranceLabelControl.Name = "CollisionToleranceLabelControl";
            // 
            // CollisionAdjustmentEnabledCheckEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentEnabledCheckEdit, "CollisionAdjustmentEnabledCheckEdit");
            this.CollisionAdjustmentEnabledCheckEdit.Name = "CollisionAdjustmentEnabledCheckEdit";
            this.CollisionAdjustmentEnabledCheckEdit.Properties.AutoWidth = true;
            this.CollisionAdjustmentEnabledCheckEdit.Properties.Caption = resources.GetString("CollisionAdjustmentEnabledCheckEdit.Properties.Caption");
            // 
            // CollisionAdjustmentIntervalLabel
            // 
            resources.ApplyResources(this.CollisionAdjustmentIntervalLabel, "CollisionAdjustmentIntervalLabel");
            this.CollisionAdjustmentIntervalLabel.Name = "CollisionAdjustmentIntervalLabel";
            // 
            // CollisionAdjustmentMaximumTextEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentMaximumTextEdit, "CollisionAdjustmentMaximumTextEdit");
            this.CollisionAdjustmentMaximumTextEdit.Name = "CollisionAdjustmentMaximumTextEdit";
            // 
            // CollisionAdjustmentMaximumLabel
            // 
            resources.ApplyResources(this.CollisionAdjustmentMaximumLabel, "CollisionAdjustmentMaximumLabel");
            this.CollisionAdjustmentMaximumLabel.Name = "CollisionAdjustmentMaximumLabel";
            // 
            // CollisionAdjustmentIntervalTextEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentIntervalTextEdit, "CollisionAdjustmentIntervalTextEdit");
            this.CollisionAdjustmentIntervalTextEdit.Name = "CollisionAdjustmentIntervalTextEdit";
            // 
            // CollisionToleranceComboBoxEdit
            // 
            resources.ApplyResources(this.CollisionToleranceComboBoxEdit, "CollisionToleranceComboBoxEdit");
            this.CollisionToleranceComboBoxEdit.Name = "CollisionToleranceComboBoxEdit";
            this.CollisionToleranceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CollisionToleranceComboBoxEdit.Properties.Buttons"))))});
            // 
            // ClashHighlightColorLabel
            // 
            resources.ApplyResources(this.ClashHighlightColorLabel, "ClashHighlightColorLabel");
            this.ClashHighlightColorLabel.Name = "ClashHighlightColorLabel";
            this.ClashHighlightColorLabel.ToolTipController = this.DefaultToolTipController;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.HangerConfigurationTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.HangerConfigurationTabPage,
            this.HangerOptionsTabPage,
            this.EmbedConfigurationTabPage,
            this.EmbedOptionTabPage});
            // 
            // HangerConfigurationTabPage
            // 
            this.HangerConfigurationTabPage.Controls.Add(this.HangerGridControl);
            this.HangerConfigurationTabPage.Name = "HangerConfigurationTabPage";
            resources.ApplyResources(this.HangerConfigurationTabPage, "HangerConfigurationTabPage");
            // 
            // HangerGridControl
            // 
            resources.ApplyResources(this.HangerGridControl, "HangerGridControl");
            this.HangerGridControl.MainView = this.HangerBandedGridView;
            this.HangerGridControl.Name = "HangerGridControl";
            this.HangerGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.HangersRepositoryItemComboBox});
            this.HangerGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.HangerBandedGridView});
            // 
            // HangerBandedGridView
            // 
            this.HangerBandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.HangerApplyToGridBand,
            this.HangerPlacementGridBand,
            this.HangerTypesGridBand});
            this.HangerBandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.TypeGridColumn,
            this.ServiceGridColumn,
            this.MaterialGridColumn,
            this.SizeGridColumn,
            this.StraightSpacingGridColumn,
            this.EndSpacingGridColumn,
            this.JointSpacingGridColumn,
            this.BranchSpacingGridColumn,
            this.HangerGridColumn,
            this.HangerWithInsulationGridColumn});
            this.HangerBandedGridView.GridControl = this.HangerGridControl;
            this.HangerBandedGridView.MinBandPanelRowCount = 2;
            this.HangerBandedGridView.Name = "HangerBandedGridView";
            // 
            // HangerApplyToGridBand
            // 
            this.HangerApplyToGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.HangerApplyToGridBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.HangerApplyToGridBand, "HangerApplyToGridBand");
            this.HangerApplyToGridBand.Columns.Add(this.TypeGridColumn);
            this.HangerApplyToGridBand.Columns.Add(this.ServiceGridColumn);
            this.HangerApplyToGridBand.Columns.Add(this.MaterialGridColumn);
            this.HangerApplyToGridBand.Columns.Add(this.SizeGridColumn);
            this.HangerApplyToGridBand.VisibleIndex = 0;
            // 
            // TypeGridColumn
            // 
            resources.ApplyResources(this.TypeGridColumn, "TypeGridColumn");
            this.TypeGridColumn.Name = "TypeGridColumn";
            // 
            // ServiceGridColumn
            // 
            resources.ApplyResources(this.ServiceGridColumn, "ServiceGridColumn");
            this.ServiceGridColumn.Name = "ServiceGridColumn";
            // 
            // MaterialGridColumn
            // 
            resources.ApplyResources(this.MaterialGridColumn, "MaterialGridColumn");
            this.MaterialGridColumn.Name = "MaterialGridColumn";
            // 
            // SizeGridColumn
            // 
            resources.ApplyResources(this.SizeGridColumn, "SizeGridColumn");
            this.SizeGridColumn.Name = "SizeGridColumn";
            // 
            // HangerPlacementGridBand
            // 
            this.HangerPlacementGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.HangerPlacementGridBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.HangerPlacementGridBand, "HangerPlacementGridBand");
            this.HangerPlacementGridBand.Columns.Add(this.StraightSpacingGridColumn);
            this.HangerPlacementGridBand.Columns.Add(this.EndSpacingGridColumn);
            this.HangerPlacementGridBand.Columns.Add(this.JointSpacingGridColumn);
            this.HangerPlacementGridBand.Columns.Add(this.BranchSpacingGridColumn);
            this.HangerPlacementGridBand.VisibleIndex = 1;
            // 
            // StraightSpacingGridColumn
            // 
            resources.ApplyResources(this.StraightSpacingGridColumn, "StraightSpacingGridColumn");
            this.StraightSpacingGridColumn.Name = "StraightSpacingGridColumn";
            // 
            // EndSpacingGridColumn
            // 
            resources.ApplyResources(this.EndSpacingGridColumn, "EndSpacingGridColumn");
            this.EndSpacingGridColumn.Name = "EndSpacingGridColumn";
            // 
            // JointSpacingGridColumn
            // 
            resources.ApplyResources(this.JointSpacingGridColumn, "JointSpacingGridColumn");
            this.JointSpacingGridColumn.Name = "JointSpacingGridColumn";
            // 
            // BranchSpacingGridColumn
            // 
            resources.ApplyResources(this.BranchSpacingGridColumn, "BranchSpacingGridColumn");
            this.BranchSpacingGridColumn.Name = "BranchSpacingGridColumn";
            // 
            // HangerTypesGridBand
            // 
            this.HangerTypesGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.HangerTypesGridBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.HangerTypesGridBand, "HangerTypesGridBand");
            this.HangerTypesGridBand.Columns.Add(this.HangerGridColumn);
            this.HangerTypesGridBand.Columns.Add(this.HangerWithInsulationGridColumn);
            this.HangerTypesGridBand.VisibleIndex = 2;
            // 
            // HangerGridColumn
            // 
            resources.ApplyResources(this.HangerGridColumn, "HangerGridColumn");
            this.HangerGridColumn.ColumnEdit = this.HangersRepositoryItemComboBox;
            this.HangerGridColumn.Name = "HangerGridColumn";
            // 
            // HangersRepositoryItemComboBox
            // 
            resources.ApplyResources(this.HangersRepositoryItemComboBox, "HangersRepositoryItemComboBox");
            this.HangersRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HangersRepositoryItemComboBox.Buttons"))))});
            this.HangersRepositoryItemComboBox.Name = "HangersRepositoryItemComboBox";
            // 
            // HangerWithInsulationGridColumn
            // 
            resources.ApplyResources(this.HangerWithInsulationGridColumn, "HangerWithInsulationGridColumn");
            this.HangerWithInsulationGridColumn.ColumnEdit = this.HangersRepositoryItemComboBox;
            this.HangerWithInsulationGridColumn.Name = "HangerWithInsulationGridColumn";
            // 
            // HangerOptionsTabPage
            // 
            this.HangerOptionsTabPage.Controls.Add(this.UseHalfPerimeterCheckEdit);
            this.HangerOptionsTabPage.Controls.Add(this.ClashHighlightColorEdit);
            this.HangerOptionsTabPage.Controls.Add(this.CollisionAdjustmentGroupControl);
            this.HangerOptionsTabPage.Controls.Add(this.ClashHighlightColorLabel);
            this.HangerOptionsTabPage.Name = "HangerOptionsTabPage";
            resources.ApplyResources(this.HangerOptionsTabPage, "HangerOptionsTabPage");
            // 
            // UseHalfPerimeterCheckEdit
            // 
            resources.ApplyResources(this.UseHalfPerimeterCheckEdit, "UseHalfPerimeterCheckEdit");
            this.UseHalfPerimeterCheckEdit.Name = "UseHalfPerimeterCheckEdit";
            this.UseHalfPerimeterCheckEdit.Properties.AutoWidth = true;
            this.UseHalfPerimeterCheckEdit.Properties.Caption = resources.GetString("UseHalfPerimeterCheckEdit.Properties.Caption");
            // 
            // EmbedConfigurationTabPage
            // 
            this.EmbedConfigurationTabPage.Controls.Add(this.RodEmbedGridControl);
            this.EmbedConfigurationTabPage.Name = "EmbedConfigurationTabPage";
            resources.ApplyResources(this.EmbedConfigurationTabPage, "EmbedConfigurationTabPage");
            // 
            // RodEmbedGridControl
            // 
            resources.ApplyResources(this.RodEmbedGridControl, "RodEmbedGridControl");
            this.RodEmbedGridControl.MainView = this.RodEmbedGridView;
            this.RodEmbedGridControl.Name = "RodEmbedGridControl";
            this.RodEmbedGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RodEmbedFamilyFilePathItemButtonEdit,
            this.RodEmbedRodSizeItemComboBox,
            this.RodEmbedDeckTypeItemComboBox,
            this.RodEmbedFamilyTypeItemComboBox});
            this.RodEmbedGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RodEmbedGridView});
            // 
            // RodEmbedGridView
            // 
            this.RodEmbedGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.RodEmbedNameGridColumn,
            this.RodEmbedRodSizeGridColumn,
            this.RodEmbedDepthGridColumn,
            this.RodEmbedRoundingGridColumn,
            this.RodEmbedDeckTypeGridColumn,
            this.RodEmbedFamilyNameGridColumn,
            this.RodEmbedFamilyTypeGridColumn,
            this.RodEmbedFamilyFilePathGridColumn});
            this.RodEmbedGridView.GridControl = this.RodEmbedGridControl;
            this.RodEmbedGridView.Name = "RodEmbedGridView";
            // 
            // RodEmbedNameGridColumn
            // 
            resources.ApplyResources(this.RodEmbedNameGridColumn, "RodEmbedNameGridColumn");
            this.RodEmbedNameGridColumn.Name = "RodEmbedNameGridColumn";
            // 
            // RodEmbedRodSizeGridColumn
            // 
            resources.ApplyResources(this.RodEmbedRodSizeGridColumn, "RodEmbedRodSizeGridColumn");
            this.RodEmbedRodSizeGridColumn.ColumnEdit = this.RodEmbedRodSizeItemComboBox;
            this.RodEmbedRodSizeGridColumn.Name = "RodEmbedRodSizeGridColumn";
            // 
            // RodEmbedRodSizeItemComboBox
            // 
            resources.ApplyResources(this.RodEmbedRodSizeItemComboBox, "RodEmbedRodSizeItemComboBox");
            this.RodEmbedRodSizeItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RodEmbedRodSizeItemComboBox.Buttons"))))});
            this.RodEmbedRodSizeItemComboBox.Name = "RodEmbedRodSizeItemComboBox";
            this.RodEmbedRodSizeItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // RodEmbedDepthGridColumn
            // 
            resources.ApplyResources(this.RodEmbedDepthGridColumn, "RodEmbedDepthGridColumn");
            this.RodEmbedDepthGridColumn.Name = "RodEmbedDepthGridColumn";
            // 
            // RodEmbedRoundingGridColumn
            // 
            resources.ApplyResources(this.RodEmbedRoundingGridColumn, "RodEmbedRoundingGridColumn");
            this.RodEmbedRoundingGridColumn.Name = "RodEmbedRoundingGridColumn";
            // 
            // RodEmbedDeckTypeGridColumn
            // 
            resources.ApplyResources(this.RodEmbedDeckTypeGridColumn, "RodEmbedDeckTypeGridColumn");
            this.RodEmbedDeckTypeGridColumn.ColumnEdit = this.RodEmbedDeckTypeItemComboBox;
            this.RodEmbedDeckTypeGridColumn.Name = "RodEmbedDeckTypeGridColumn";
            // 
            // RodEmbedDeckTypeItemComboBox
            // 
            resources.ApplyResources(this.RodEmbedDeckTypeItemComboBox, "RodEmbedDeckTypeItemComboBox");
            this.RodEmbedDeckTypeItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RodEmbedDeckTypeItemComboBox.Buttons"))))});
            this.RodEmbedDeckTypeItemComboBox.Name = "RodEmbedDeckTypeItemComboBox";
            // 
            // RodEmbedFamilyNameGridColumn
            // 
            resources.ApplyResources(this.RodEmbedFamilyNameGridColumn, "RodEmbedFamilyNameGridColumn");
            this.RodEmbedFamilyNameGridColumn.Name = "RodEmbedFamilyNameGridColumn";
            // 
            // RodEmbedFamilyTypeGridColumn
            // 
            resources.ApplyResources(this.RodEmbedFamilyTypeGridColumn, "RodEmbedFamilyTypeGridColumn");
            this.RodEmbedFamilyTypeGridColumn.ColumnEdit = this.RodEmbedFamilyTypeItemComboBox;
            this.RodEmbedFamilyTypeGridColumn.Name = "RodEmbedFamilyTypeGridColumn";
            // 
            // RodEmbedFamilyTypeItemComboBox
            // 
            resources.ApplyResources(this.RodEmbedFamilyTypeItemComboBox, "RodEmbedFamilyTypeItemComboBox");
            this.RodEmbedFamilyTypeItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RodEmbedFamilyTypeItemComboBox.Buttons"))))});
            this.RodEmbedFamilyTypeItemComboBox.Name = "RodEmbedFamilyTypeItemComboBox";
            // 
            // RodEmbedFamilyFilePathGridColumn
            // 
            resources.ApplyResources(this.RodEmbedFamilyFilePathGridColumn, "RodEmbedFamilyFilePathGridColumn");
            this.RodEmbedFamilyFilePathGridColumn.ColumnEdit = this.RodEmbedFamilyFilePathItemButtonEdit;
            this.RodEmbedFamilyFilePathGridColumn.Name = "RodEmbedFamilyFilePathGridColumn";
            // 
            // RodEmbedFamilyFilePathItemButtonEdit
            // 
            resources.ApplyResources(this.RodEmbedFamilyFilePathItemButtonEdit, "RodEmbedFamilyFilePathItemButtonEdit");
            this.RodEmbedFamilyFilePathItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RodEmbedFamilyFilePathItemButtonEdit.Name = "RodEmbedFamilyFilePathItemButtonEdit";
            // 
            // EmbedOptionTabPage
            // 
            this.EmbedOptionTabPage.Controls.Add(this.SourceInfoGroupControl);
            this.EmbedOptionTabPage.Name = "EmbedOptionTabPage";
            resources.ApplyResources(this.EmbedOptionTabPage, "EmbedOptionTabPage");
            // 
            // SourceInfoGroupControl
            // 
            resources.ApplyResources(this.SourceInfoGroupControl, "SourceInfoGroupControl");
            this.SourceInfoGroupControl.Controls.Add(this.LinkedModelsGroupControl);
            this.SourceInfoGroupControl.Controls.Add(this.IncludePrimaryModelAsSourceCheckEdit);
            this.SourceInfoGroupControl.Name = "SourceInfoGroupControl";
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
            this.IncludePrimaryModelAsSourceCheckEdit.Properties.AutoWidth = true;
            this.IncludePrimaryModelAsSourceCheckEdit.Properties.Caption = resources.GetString("IncludePrimaryModelAsSourceCheckEdit.Properties.Caption");
            // 
            // HangerBar
            // 
            this.HangerBar.BarName = "HangerBar";
            this.HangerBar.DockCol = 0;
            this.HangerBar.DockRow = 0;
            this.HangerBar.DockStyle = DevExpress.XtraBars.BarDockStyle.None;
            this.HangerBar.FloatLocation = new System.Drawing.Point(543, 260);
            this.HangerBar.Offset = 1;
            resources.ApplyResources(this.HangerBar, "HangerBar");
            // 
            // RodEmbedBar
            // 
            this.RodEmbedBar.BarName = "RodEmbedBar";
            this.RodEmbedBar.DockCol = 0;
            this.RodEmbedBar.DockRow = 0;
            this.RodEmbedBar.DockStyle = DevExpress.XtraBars.BarDockStyle.None;
            this.RodEmbedBar.FloatLocation = new System.Drawing.Point(550, 260);
            this.RodEmbedBar.Offset = 1;
            resources.ApplyResources(this.RodEmbedBar, "RodEmbedBar");
            // 
            // FormAction
            // 
            resources.ApplyResources(this.FormAction, "FormAction");
            this.FormAction.ApplyButtonVisible = false;
            this.FormAction.CausesValidation = false;
            this.FormAction.Name = "FormAction";
            this.FormAction.TabStop = false;
            this.FormAction.UseWaitCursor = false;
            // 
            // FamilyTypeNames
            // 
            this.FamilyTypeNames.FamilyFilePathBrowseButton = this.RodEmbedFamilyFilePathItemButtonEdit;
            this.FamilyTypeNames.FamilyFilePathColumn = this.RodEmbedFamilyFilePathGridColumn;
            this.FamilyTypeNames.FamilyNameColumn = this.RodEmbedFamilyNameGridColumn;
            this.FamilyTypeNames.FamilyTypeColumn = this.RodEmbedFamilyTypeGridColumn;
            this.FamilyTypeNames.FamilyTypeComboBox = this.RodEmbedFamilyTypeItemComboBox;
            // 
            // HangerConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.FormAction);
            this.Controls.Add(this.TabControl);
            this.Name = "HangerConfiguration";
            this.Load += new System.EventHandler(this.BindHangerGridColumns);
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).EndInit();
            this.CollisionAdjustmentGroupControl.ResumeLayout(false);
            this.CollisionAdjustmentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnoreListTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentHighlightCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentEnabledCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentMaximumTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentIntervalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionToleranceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.HangerConfigurationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HangerGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerBandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangersRepositoryItemComboBox)).EndInit();
            this.HangerOptionsTabPage.ResumeLayout(false);
            this.HangerOptionsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseHalfPerimeterCheckEdit.Properties)).EndInit();
            this.EmbedConfigurationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedRodSizeItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedDeckTypeItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedFamilyTypeItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodEmbedFamilyFilePathItemButtonEdit)).EndInit();
            this.EmbedOptionTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SourceInfoGroupControl)).EndInit();
            this.SourceInfoGroupControl.ResumeLayout(false);
            this.SourceInfoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsGroupControl)).EndInit();
            this.LinkedModelsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludePrimaryModelAsSourceCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FamilyTypeNames)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
