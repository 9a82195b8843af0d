namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    using DevExpress.Utils;
    using DevExpress.Utils.DragDrop;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerFamiliesConfigurationBase));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.ProfileBar = new DevExpress.XtraBars.Bar();
            this.NewProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RenameProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CopyProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ProfileBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ProfileGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PlacementTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CommonPlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.FromUnionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FromUnionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.AlignToInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SpacingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SpacingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FromEndLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FromEndTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WidthRoundingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.WidthRoundingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.HangerSelectionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HangerSelectionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.ProductOptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FamilySettingsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.HardwareSizeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HardwareSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.HangerTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HangerAttachmentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.HangerTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AutoDetectTypeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HangerAttachmentLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.StrutConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.Tier1StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier2StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier3StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Tier4StrutTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.StrutBackToBackPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.StrutInvertedPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.StrutStandardPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.ContentPositionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StrutSizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StrutTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier4LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier3LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier2LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier1LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Tier4StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier3StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier2StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier1StrutSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier1PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier2PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier3PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Tier4PositionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.RodConfigurationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UseBeamClampOnOffsetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.BeamOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.BeamOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.GapDistanceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GapDistanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CenterRodGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.CenterRodMinWidthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CenterRodMinWidthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CenterRodAllHangerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CenterRodNoneCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CollisionDetectionTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.HighlightClashesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CollisionAdjustmentGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OverrideDistanceFromEndCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.MaximumStrutLengthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumStrutLengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaximumStretchLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumStretchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.StretchIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.StretchIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MaximumMovementLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MaximumMovementTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MovementIntervalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CollisionPreferenceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.CollisionPreferenceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CollisionAdjustmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.MovementIntervalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ToleranceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ToleranceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ProfileComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ClashSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ClashViewGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ClashViewComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ClashColorGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ClashHighlightColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).BeginInit();
            this.ProfileGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.PlacementTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommonPlacementGroupControl)).BeginInit();
            this.CommonPlacementGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromUnionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlignToInsulationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromEndTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthRoundingComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionGroupControl)).BeginInit();
            this.HangerSelectionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionRadioGroup.Properties)).BeginInit();
            this.FamilySettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeGroupControl)).BeginInit();
            this.HardwareSizeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeGroupControl)).BeginInit();
            this.HangerTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDetectTypeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerAttachmentLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutConfigurationGroupControl)).BeginInit();
            this.StrutConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutBackToBackPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutInvertedPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutStandardPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4PositionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodConfigurationGroupControl)).BeginInit();
            this.RodConfigurationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseBeamClampOnOffsetCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeamOffsetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GapDistanceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodGroupControl)).BeginInit();
            this.CenterRodGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodAllHangerCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodNoneCheckEdit.Properties)).BeginInit();
            this.CollisionDetectionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightClashesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).BeginInit();
            this.CollisionAdjustmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideDistanceFromEndCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStrutLengthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStretchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StretchIntervalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumMovementTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionPreferenceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovementIntervalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToleranceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashSettingsGroupControl)).BeginInit();
            this.ClashSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClashViewGroupControl)).BeginInit();
            this.ClashViewGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClashViewComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashColorGroupControl)).BeginInit();
            this.ClashColorGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = true;
            this.ConfigurationFormAction.ShowSaveButton = false;
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ProfileBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.ProfileBarDockControl);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.NewProfileButtonItem,
            this.RenameProfileButtonItem,
            this.CopyProfileButtonItem,
            this.DeleteProfileButtonItem});
            this.BarManager.MaxItemId = 4;
            // 
            // ProfileBar
            // 
            this.ProfileBar.BarName = "Profile Options";
            this.ProfileBar.DockCol = 0;
            this.ProfileBar.DockRow = 2;
            this.ProfileBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.ProfileBar.FloatLocation = new System.Drawing.Point(0, 354);
            this.ProfileBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.NewProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.RenameProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteProfileButtonItem)});
            this.ProfileBar.StandaloneBarDockControl = this.ProfileBarDockControl;
            resources.ApplyResources(this.ProfileBar, "ProfileBar");
            // 
            // NewProfileButtonItem
            // 
            resources.ApplyResources(this.NewProfileButtonItem, "NewProfileButtonItem");
            this.NewProfileButtonItem.Id = 0;
            this.NewProfileButtonItem.Name = "NewProfileButtonItem";
            // 
            // RenameProfileButtonItem
            // 
            resources.ApplyResources(this.RenameProfileButtonItem, "RenameProfileButtonItem");
            this.RenameProfileButtonItem.Id = 1;
            this.RenameProfileButtonItem.Name = "RenameProfileButtonItem";
            // 
            // CopyProfileButtonItem
            // 
            resources.ApplyResources(this.CopyProfileButtonItem, "CopyProfileButtonItem");
            this.CopyProfileButtonItem.Id = 2;
            this.CopyProfileButtonItem.Name = "CopyProfileButtonItem";
            // 
            // DeleteProfileButtonItem
            // 
            resources.ApplyResources(this.DeleteProfileButtonItem, "DeleteProfileButtonItem");
            this.DeleteProfileButtonItem.Id = 3;
            this.DeleteProfileButtonItem.Name = "DeleteProfileButtonItem";
            // 
            // ProfileBarDockControl
            // 
            resources.ApplyResources(this.ProfileBarDockControl, "ProfileBarDockControl");
            this.ProfileBarDockControl.CausesValidation = false;
            this.ProfileBarDockControl.Manager = this.BarManager;
            this.ProfileBarDockControl.Name = "ProfileBarDockControl";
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
            // ProfileGroupControl
            // 
            resources.ApplyResources(this.ProfileGroupControl, "ProfileGroupControl");
            this.ProfileGroupControl.Controls.Add(this.TabControl);
            this.ProfileGroupControl.Controls.Add(this.ProfileBarDockControl);
            this.ProfileGroupControl.Controls.Add(this.ProfileComboBoxEdit);
            this.ProfileGroupControl.Name = "ProfileGroupControl";
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.PlacementTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PlacementTabPage,
            this.ProductOptionsTabPage,
            this.FamilySettingsTabPage,
            this.CollisionDetectionTabPage});
            // 
            // PlacementTabPage
            // 
            this.PlacementTabPage.Controls.Add(this.CommonPlacementGroupControl);
            this.PlacementTabPage.Controls.Add(this.HangerSelectionGroupControl);
            this.PlacementTabPage.Name = "PlacementTabPage";
            resources.ApplyResources(this.PlacementTabPage, "PlacementTabPage");
            // 
            // CommonPlacementGroupControl
            // 
            resources.ApplyResources(this.CommonPlacementGroupControl, "CommonPlacementGroupControl");
            this.CommonPlacementGroupControl.Controls.Add(this.FromUnionTextEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.FromUnionLabelControl);
            this.CommonPlacementGroupControl.Controls.Add(this.AlignToInsulationCheckEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.SpacingLabelControl);
            this.CommonPlacementGroupControl.Controls.Add(this.SpacingTextEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.FromEndLabelControl);
            this.CommonPlacementGroupControl.Controls.Add(this.FromEndTextEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.WidthRoundingComboBoxEdit);
            this.CommonPlacementGroupControl.Controls.Add(this.WidthRoundingLabelControl);
            this.CommonPlacementGroupControl.Name = "CommonPlacementGroupControl";
            // 
            // FromUnionTextEdit
            // 
            resources.ApplyResources(this.FromUnionTextEdit, "FromUnionTextEdit");
            this.FromUnionTextEdit.MenuManager = this.BarManager;
            this.FromUnionTextEdit.Name = "FromUnionTextEdit";
            // 
            // FromUnionLabelControl
            // 
            resources.ApplyResources(this.FromUnionLabelControl, "FromUnionLabelControl");
            this.FromUnionLabelControl.Name = "FromUnionLabelControl";
            this.FromUnionLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // AlignToInsulationCheckEdit
            // 
            resources.ApplyResources(this.AlignToInsulationCheckEdit, "AlignToInsulationCheckEdit");
            this.AlignToInsulationCheckEdit.MenuManager = this.BarManager;
            this.AlignToInsulationCheckEdit.Name = "AlignToInsulationCheckEdit";
            this.AlignToInsulationCheckEdit.Properties.AutoWidth = true;
            this.AlignToInsulationCheckEdit.Properties.Caption = resources.GetString("AlignToInsulationCheckEdit.Properties.Caption");
            // 
            // SpacingLabelControl
            // 
            resources.ApplyResources(this.SpacingLabelControl, "SpacingLabelControl");
            this.SpacingLabelControl.Name = "SpacingLabelControl";
            this.SpacingLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // SpacingTextEdit
            // 
            resources.ApplyResources(this.SpacingTextEdit, "SpacingTextEdit");
            this.SpacingTextEdit.Name = "SpacingTextEdit";
            this.SpacingTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // FromEndLabelControl
            // 
            resources.ApplyResources(this.FromEndLabelControl, "FromEndLabelControl");
            this.FromEndLabelControl.Name = "FromEndLabelControl";
            this.FromEndLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // FromEndTextEdit
            // 
            resources.ApplyResources(this.FromEndTextEdit, "FromEndTextEdit");
            this.FromEndTextEdit.Name = "FromEndTextEdit";
            this.FromEndTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // WidthRoundingComboBoxEdit
            // 
            resources.ApplyResources(this.WidthRoundingComboBoxEdit, "WidthRoundingComboBoxEdit");
            this.WidthRoundingComboBoxEdit.Name = "WidthRoundingComboBoxEdit";
            this.WidthRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("WidthRoundingComboBoxEdit.Properties.Buttons"))))});
            // 
            // WidthRoundingLabelControl
            // 
            resources.ApplyResources(this.WidthRoundingLabelControl, "WidthRoundingLabelControl");
            this.WidthRoundingLabelControl.Name = "WidthRoundingLabelControl";
            // 
            // HangerSelectionGroupControl
            // 
            resources.ApplyResources(this.HangerSelectionGroupControl, "HangerSelectionGroupControl");
            this.HangerSelectionGroupControl.Controls.Add(this.HangerSelectionRadioGroup);
            this.HangerSelectionGroupControl.Name = "HangerSelectionGroupControl";
            // 
            // HangerSelectionRadioGroup
            // 
            resources.ApplyResources(this.HangerSelectionRadioGroup, "HangerSelectionRadioGroup");
            this.HangerSelectionRadioGroup.MenuManager = this.BarManager;
            this.HangerSelectionRadioGroup.Name = "HangerSelectionRadioGroup";
            // 
            // ProductOptionsTabPage
            // 
            this.ProductOptionsTabPage.Name = "ProductOptionsTabPage";
            resources.ApplyResources(this.ProductOptionsTabPage, "ProductOptionsTabPage");
            // 
            // FamilySettingsTabPage
            // 
            this.FamilySettingsTabPage.Controls.Add(this.HardwareSizeGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.HangerTypeGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.StrutConfigurationGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.RodConfigurationGroupControl);
            this.FamilySettingsTabPage.Controls.Add(this.CenterRodGroupControl);
            this.FamilySettingsTabPage.Name = "FamilySettingsTabPage";
            resources.ApplyResources(this.FamilySettingsTabPage, "FamilySettingsTabPage");
            // 
            // HardwareSizeGroupControl
            // 
            resources.ApplyResources(this.HardwareSizeGroupControl, "HardwareSizeGroupControl");
            this.HardwareSizeGroupControl.Controls.Add(this.HardwareSizeLookUpEdit);
            this.HardwareSizeGroupControl.Name = "HardwareSizeGroupControl";
            // 
            // HardwareSizeLookUpEdit
            // 
            resources.ApplyResources(this.HardwareSizeLookUpEdit, "HardwareSizeLookUpEdit");
            this.HardwareSizeLookUpEdit.Name = "HardwareSizeLookUpEdit";
            this.HardwareSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HardwareSizeLookUpEdit.Properties.Buttons"))))});
            this.HardwareSizeLookUpEdit.Properties.NullText = resources.GetString("HardwareSizeLookUpEdit.Properties.NullText");
            this.HardwareSizeLookUpEdit.Properties.ShowHeader = false;
            // 
            // HangerTypeGroupControl
            // 
            resources.ApplyResources(this.HangerTypeGroupControl, "HangerTypeGroupControl");
            this.HangerTypeGroupControl.Controls.Add(this.HangerAttachmentLabelControl);
            this.HangerTypeGroupControl.Controls.Add(this.HangerTypeLookUpEdit);
            this.HangerTypeGroupControl.Controls.Add(this.AutoDetectTypeCheckEdit);
            this.HangerTypeGroupControl.Controls.Add(this.HangerAttachmentLookUpEdit);
            this.HangerTypeGroupControl.Name = "HangerTypeGroupControl";
            // 
            // HangerAttachmentLabelControl
            // 
            resources.ApplyResources(this.HangerAttachmentLabelControl, "HangerAttachmentLabelControl");
            this.HangerAttachmentLabelControl.Name = "HangerAttachmentLabelControl";
            // 
            // HangerTypeLookUpEdit
            // 
            resources.ApplyResources(this.HangerTypeLookUpEdit, "HangerTypeLookUpEdit");
            this.HangerTypeLookUpEdit.Name = "HangerTypeLookUpEdit";
            this.HangerTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HangerTypeLookUpEdit.Properties.Buttons"))))});
            // 
            // AutoDetectTypeCheckEdit
            // 
            resources.ApplyResources(this.AutoDetectTypeCheckEdit, "AutoDetectTypeCheckEdit");
            this.AutoDetectTypeCheckEdit.Name = "AutoDetectTypeCheckEdit";
            this.AutoDetectTypeCheckEdit.Properties.AutoWidth = true;
            this.AutoDetectTypeCheckEdit.Properties.Caption = resources.GetString("AutoDetectTypeCheckEdit.Properties.Caption");
            this.AutoDetectTypeCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // HangerAttachmentLookUpEdit
            // 
            resources.ApplyResources(this.HangerAttachmentLookUpEdit, "HangerAttachmentLookUpEdit");
            this.HangerAttachmentLookUpEdit.Name = "HangerAttachmentLookUpEdit";
            this.HangerAttachmentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HangerAttachmentLookUpEdit.Properties.Buttons"))))});
            this.HangerAttachmentLookUpEdit.Properties.NullText = resources.GetString("HangerAttachmentLookUpEdit.Properties.NullText");
            this.HangerAttachmentLookUpEdit.Properties.ShowHeader = false;
            // 
            // StrutConfigurationGroupControl
            // 
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4StrutTypeRadioGroup);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutBackToBackPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutInvertedPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutStandardPictureEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.ContentPositionLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutSizeLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.StrutTypeLabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1LabelControl);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1StrutSizeLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier1PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier2PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier3PositionLookUpEdit);
            this.StrutConfigurationGroupControl.Controls.Add(this.Tier4PositionLookUpEdit);
            resources.ApplyResources(this.StrutConfigurationGroupControl, "StrutConfigurationGroupControl");
            this.StrutConfigurationGroupControl.Name = "StrutConfigurationGroupControl";
            // 
            // Tier1StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier1StrutTypeRadioGroup, "Tier1StrutTypeRadioGroup");
            this.Tier1StrutTypeRadioGroup.Name = "Tier1StrutTypeRadioGroup";
            this.Tier1StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            // 
            // Tier2StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier2StrutTypeRadioGroup, "Tier2StrutTypeRadioGroup");
            this.Tier2StrutTypeRadioGroup.Name = "Tier2StrutTypeRadioGroup";
            this.Tier2StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            // 
            // Tier3StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier3StrutTypeRadioGroup, "Tier3StrutTypeRadioGroup");
            this.Tier3StrutTypeRadioGroup.Name = "Tier3StrutTypeRadioGroup";
            this.Tier3StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            // 
            // Tier4StrutTypeRadioGroup
            // 
            resources.ApplyResources(this.Tier4StrutTypeRadioGroup, "Tier4StrutTypeRadioGroup");
            this.Tier4StrutTypeRadioGroup.Name = "Tier4StrutTypeRadioGroup";
            this.Tier4StrutTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            // 
            // StrutBackToBackPictureEdit
            // 
            resources.ApplyResources(this.StrutBackToBackPictureEdit, "StrutBackToBackPictureEdit");
            this.StrutBackToBackPictureEdit.Name = "StrutBackToBackPictureEdit";
            this.StrutBackToBackPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutBackToBackPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.StrutBackToBackPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.StrutBackToBackPictureEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // StrutInvertedPictureEdit
            // 
            resources.ApplyResources(this.StrutInvertedPictureEdit, "StrutInvertedPictureEdit");
            this.StrutInvertedPictureEdit.Name = "StrutInvertedPictureEdit";
            this.StrutInvertedPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutInvertedPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.StrutInvertedPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.StrutInvertedPictureEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // StrutStandardPictureEdit
            // 
            resources.ApplyResources(this.StrutStandardPictureEdit, "StrutStandardPictureEdit");
            this.StrutStandardPictureEdit.Name = "StrutStandardPictureEdit";
            this.StrutStandardPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StrutStandardPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.StrutStandardPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.StrutStandardPictureEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // ContentPositionLabelControl
            // 
            this.ContentPositionLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ContentPositionLabelControl.Appearance.Font")));
            this.ContentPositionLabelControl.Appearance.Options.UseFont = true;
            this.ContentPositionLabelControl.Appearance.Options.UseTextOptions = true;
            this.ContentPositionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ContentPositionLabelControl, "ContentPositionLabelControl");
            this.ContentPositionLabelControl.Name = "ContentPositionLabelControl";
            // 
            // StrutSizeLabelControl
            // 
            this.StrutSizeLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("StrutSizeLabelControl.Appearance.Font")));
            this.StrutSizeLabelControl.Appearance.Options.UseFont = true;
            this.StrutSizeLabelControl.Appearance.Options.UseTextOptions = true;
            this.StrutSizeLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.StrutSizeLabelControl, "StrutSizeLabelControl");
            this.StrutSizeLabelControl.Name = "StrutSizeLabelControl";
            // 
            // StrutTypeLabelControl
            // 
            this.StrutTypeLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("StrutTypeLabelControl.Appearance.Font")));
            this.StrutTypeLabelControl.Appearance.Options.UseFont = true;
            this.StrutTypeLabelControl.Appearance.Options.UseTextOptions = true;
            this.StrutTypeLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.StrutTypeLabelControl, "StrutTypeLabelControl");
            this.StrutTypeLabelControl.Name = "StrutTypeLabelControl";
            // 
            // Tier4LabelControl
            // 
            resources.ApplyResources(this.Tier4LabelControl, "Tier4LabelControl");
            this.Tier4LabelControl.Name = "Tier4LabelControl";
            // 
            // Tier3LabelControl
            // 
            resources.ApplyResources(this.Tier3LabelControl, "Tier3LabelControl");
            this.Tier3LabelControl.Name = "Tier3LabelControl";
            // 
            // Tier2LabelControl
            // 
            resources.ApplyResources(this.Tier2LabelControl, "Tier2LabelControl");
            this.Tier2LabelControl.Name = "Tier2LabelControl";
            // 
            // Tier1LabelControl
            // 
            resources.ApplyResources(this.Tier1LabelControl, "Tier1LabelControl");
            this.Tier1LabelControl.Name = "Tier1LabelControl";
            // 
            // Tier4StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier4StrutSizeLookUpEdit, "Tier4StrutSizeLookUpEdit");
            this.Tier4StrutSizeLookUpEdit.Name = "Tier4StrutSizeLookUpEdit";
            this.Tier4StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier4StrutSizeLookUpEdit.Properties.Buttons"))))});
            this.Tier4StrutSizeLookUpEdit.Properties.NullText = resources.GetString("Tier4StrutSizeLookUpEdit.Properties.NullText");
            // 
            // Tier3StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier3StrutSizeLookUpEdit, "Tier3StrutSizeLookUpEdit");
            this.Tier3StrutSizeLookUpEdit.Name = "Tier3StrutSizeLookUpEdit";
            this.Tier3StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier3StrutSizeLookUpEdit.Properties.Buttons"))))});
            this.Tier3StrutSizeLookUpEdit.Properties.NullText = resources.GetString("Tier3StrutSizeLookUpEdit.Properties.NullText");
            // 
            // Tier2StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier2StrutSizeLookUpEdit, "Tier2StrutSizeLookUpEdit");
            this.Tier2StrutSizeLookUpEdit.Name = "Tier2StrutSizeLookUpEdit";
            this.Tier2StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier2StrutSizeLookUpEdit.Properties.Buttons"))))});
            this.Tier2StrutSizeLookUpEdit.Properties.NullText = resources.GetString("Tier2StrutSizeLookUpEdit.Properties.NullText");
            // 
            // Tier1StrutSizeLookUpEdit
            // 
            resources.ApplyResources(this.Tier1StrutSizeLookUpEdit, "Tier1StrutSizeLookUpEdit");
            this.Tier1StrutSizeLookUpEdit.Name = "Tier1StrutSizeLookUpEdit";
            this.Tier1StrutSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier1StrutSizeLookUpEdit.Properties.Buttons"))))});
            this.Tier1StrutSizeLookUpEdit.Properties.NullText = resources.GetString("Tier1StrutSizeLookUpEdit.Properties.NullText");
            // 
            // Tier1PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier1PositionLookUpEdit, "Tier1PositionLookUpEdit");
            this.Tier1PositionLookUpEdit.Name = "Tier1PositionLookUpEdit";
            this.Tier1PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier1PositionLookUpEdit.Properties.Buttons"))))});
            this.Tier1PositionLookUpEdit.Properties.NullText = resources.GetString("Tier1PositionLookUpEdit.Properties.NullText");
            this.Tier1PositionLookUpEdit.Properties.ShowHeader = false;
            // 
            // Tier2PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier2PositionLookUpEdit, "Tier2PositionLookUpEdit");
            this.Tier2PositionLookUpEdit.Name = "Tier2PositionLookUpEdit";
            this.Tier2PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier2PositionLookUpEdit.Properties.Buttons"))))});
            this.Tier2PositionLookUpEdit.Properties.NullText = resources.GetString("Tier2PositionLookUpEdit.Properties.NullText");
            this.Tier2PositionLookUpEdit.Properties.ShowHeader = false;
            // 
            // Tier3PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier3PositionLookUpEdit, "Tier3PositionLookUpEdit");
            this.Tier3PositionLookUpEdit.Name = "Tier3PositionLookUpEdit";
            this.Tier3PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier3PositionLookUpEdit.Properties.Buttons"))))});
            this.Tier3PositionLookUpEdit.Properties.NullText = resources.GetString("Tier3PositionLookUpEdit.Properties.NullText");
            this.Tier3PositionLookUpEdit.Properties.ShowHeader = false;
            // 
            // Tier4PositionLookUpEdit
            // 
            resources.ApplyResources(this.Tier4PositionLookUpEdit, "Tier4PositionLookUpEdit");
            this.Tier4PositionLookUpEdit.Name = "Tier4PositionLookUpEdit";
            this.Tier4PositionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Tier4PositionLookUpEdit.Properties.Buttons"))))});
            this.Tier4PositionLookUpEdit.Properties.NullText = resources.GetString("Tier4PositionLookUpEdit.Properties.NullText");
            this.Tier4PositionLookUpEdit.Properties.ShowHeader = false;
            // 
            // RodConfigurationGroupControl
            // 
            this.RodConfigurationGroupControl.Controls.Add(this.UseBeamClampOnOffsetCheckEdit);
            this.RodConfigurationGroupControl.Controls.Add(this.BeamOffsetLabelControl);
            this.RodConfigurationGroupControl.Controls.Add(this.BeamOffsetTextEdit);
            this.RodConfigurationGroupControl.Controls.Add(this.GapDistanceLabelControl);
            this.RodConfigurationGroupControl.Controls.Add(this.GapDistanceTextEdit);
            resources.ApplyResources(this.RodConfigurationGroupControl, "RodConfigurationGroupControl");
            this.RodConfigurationGroupControl.Name = "RodConfigurationGroupControl";
            // 
            // UseBeamClampOnOffsetCheckEdit
            // 
            resources.ApplyResources(this.UseBeamClampOnOffsetCheckEdit, "UseBeamClampOnOffsetCheckEdit");
            this.UseBeamClampOnOffsetCheckEdit.Name = "UseBeamClampOnOffsetCheckEdit";
            this.UseBeamClampOnOffsetCheckEdit.Properties.AutoWidth = true;
            this.UseBeamClampOnOffsetCheckEdit.Properties.Caption = resources.GetString("UseBeamClampOnOffsetCheckEdit.Properties.Caption");
            this.UseBeamClampOnOffsetCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // BeamOffsetLabelControl
            // 
            resources.ApplyResources(this.BeamOffsetLabelControl, "BeamOffsetLabelControl");
            this.BeamOffsetLabelControl.Name = "BeamOffsetLabelControl";
            this.BeamOffsetLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // BeamOffsetTextEdit
            // 
            resources.ApplyResources(this.BeamOffsetTextEdit, "BeamOffsetTextEdit");
            this.BeamOffsetTextEdit.Name = "BeamOffsetTextEdit";
            this.BeamOffsetTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // GapDistanceLabelControl
            // 
            resources.ApplyResources(this.GapDistanceLabelControl, "GapDistanceLabelControl");
            this.GapDistanceLabelControl.Name = "GapDistanceLabelControl";
            // 
            // GapDistanceTextEdit
            // 
            resources.ApplyResources(this.GapDistanceTextEdit, "GapDistanceTextEdit");
            this.GapDistanceTextEdit.Name = "GapDistanceTextEdit";
            // 
            // CenterRodGroupControl
            // 
            resources.ApplyResources(this.CenterRodGroupControl, "CenterRodGroupControl");
            this.CenterRodGroupControl.Controls.Add(this.CenterRodMinWidthTextEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodMinWidthCheckEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodAllHangerCheckEdit);
            this.CenterRodGroupControl.Controls.Add(this.CenterRodNoneCheckEdit);
            this.CenterRodGroupControl.Name = "CenterRodGroupControl";
            // 
            // CenterRodMinWidthTextEdit
            // 
            resources.ApplyResources(this.CenterRodMinWidthTextEdit, "CenterRodMinWidthTextEdit");
            this.CenterRodMinWidthTextEdit.Name = "CenterRodMinWidthTextEdit";
            this.CenterRodMinWidthTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // CenterRodMinWidthCheckEdit
            // 
            resources.ApplyResources(this.CenterRodMinWidthCheckEdit, "CenterRodMinWidthCheckEdit");
            this.CenterRodMinWidthCheckEdit.Name = "CenterRodMinWidthCheckEdit";
            this.CenterRodMinWidthCheckEdit.Properties.AutoWidth = true;
            this.CenterRodMinWidthCheckEdit.Properties.Caption = resources.GetString("CenterRodMinWidthCheckEdit.Properties.Caption");
            this.CenterRodMinWidthCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.CenterRodMinWidthCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // CenterRodAllHangerCheckEdit
            // 
            resources.ApplyResources(this.CenterRodAllHangerCheckEdit, "CenterRodAllHangerCheckEdit");
            this.CenterRodAllHangerCheckEdit.Name = "CenterRodAllHangerCheckEdit";
            this.CenterRodAllHangerCheckEdit.Properties.AutoWidth = true;
            this.CenterRodAllHangerCheckEdit.Properties.Caption = resources.GetString("CenterRodAllHangerCheckEdit.Properties.Caption");
            this.CenterRodAllHangerCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            // 
            // CenterRodNoneCheckEdit
            // 
            resources.ApplyResources(this.CenterRodNoneCheckEdit, "CenterRodNoneCheckEdit");
            this.CenterRodNoneCheckEdit.Name = "CenterRodNoneCheckEdit";
            this.CenterRodNoneCheckEdit.Properties.AutoWidth = true;
            this.CenterRodNoneCheckEdit.Properties.Caption = resources.GetString("CenterRodNoneCheckEdit.Properties.Caption");
            this.CenterRodNoneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            // 
            // CollisionDetectionTabPage
            // 
            this.CollisionDetectionTabPage.Controls.Add(this.HighlightClashesCheckEdit);
            this.CollisionDetectionTabPage.Controls.Add(this.CollisionAdjustmentGroupControl);
            this.CollisionDetectionTabPage.Controls.Add(this.ToleranceComboBoxEdit);
            this.CollisionDetectionTabPage.Controls.Add(this.ToleranceLabelControl);
            this.CollisionDetectionTabPage.Name = "CollisionDetectionTabPage";
            resources.ApplyResources(this.CollisionDetectionTabPage, "CollisionDetectionTabPage");
            // 
            // HighlightClashesCheckEdit
            // 
            resources.ApplyResources(this.HighlightClashesCheckEdit, "HighlightClashesCheckEdit");
            this.HighlightClashesCheckEdit.MenuManager = this.BarManager;
            this.HighlightClashesCheckEdit.Name = "HighlightClashesCheckEdit";
            this.HighlightClashesCheckEdit.Properties.AutoWidth = true;
            this.HighlightClashesCheckEdit.Properties.Caption = resources.GetString("HighlightClashesCheckEdit.Properties.Caption");
            // 
            // CollisionAdjustmentGroupControl
            // 
            resources.ApplyResources(this.CollisionAdjustmentGroupControl, "CollisionAdjustmentGroupControl");
            this.CollisionAdjustmentGroupControl.Controls.Add(this.OverrideDistanceFromEndCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStrutLengthLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStrutLengthTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStretchLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumStretchTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.StretchIntervalLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.StretchIntervalTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumMovementLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MaximumMovementTextEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MovementIntervalLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionPreferenceLookUpEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionPreferenceLabelControl);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.CollisionAdjustmentCheckEdit);
            this.CollisionAdjustmentGroupControl.Controls.Add(this.MovementIntervalTextEdit);
            this.CollisionAdjustmentGroupControl.Name = "CollisionAdjustmentGroupControl";
            // 
            // OverrideDistanceFromEndCheckEdit
            // 
            resources.ApplyResources(this.OverrideDistanceFromEndCheckEdit, "OverrideDistanceFromEndCheckEdit");
            this.OverrideDistanceFromEndCheckEdit.Name = "OverrideDistanceFromEndCheckEdit";
            this.OverrideDistanceFromEndCheckEdit.Properties.AutoWidth = true;
            this.OverrideDistanceFromEndCheckEdit.Properties.Caption = resources.GetString("OverrideDistanceFromEndCheckEdit.Properties.Caption");
            // 
            // MaximumStrutLengthLabelControl
            // 
            resources.ApplyResources(this.MaximumStrutLengthLabelControl, "MaximumStrutLengthLabelControl");
            this.MaximumStrutLengthLabelControl.Name = "MaximumStrutLengthLabelControl";
            this.MaximumStrutLengthLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // MaximumStrutLengthTextEdit
            // 
            resources.ApplyResources(this.MaximumStrutLengthTextEdit, "MaximumStrutLengthTextEdit");
            this.MaximumStrutLengthTextEdit.MenuManager = this.BarManager;
            this.MaximumStrutLengthTextEdit.Name = "MaximumStrutLengthTextEdit";
            this.MaximumStrutLengthTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // MaximumStretchLabelControl
            // 
            resources.ApplyResources(this.MaximumStretchLabelControl, "MaximumStretchLabelControl");
            this.MaximumStretchLabelControl.Name = "MaximumStretchLabelControl";
            this.MaximumStretchLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // MaximumStretchTextEdit
            // 
            resources.ApplyResources(this.MaximumStretchTextEdit, "MaximumStretchTextEdit");
            this.MaximumStretchTextEdit.MenuManager = this.BarManager;
            this.MaximumStretchTextEdit.Name = "MaximumStretchTextEdit";
            this.MaximumStretchTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // StretchIntervalLabelControl
            // 
            resources.ApplyResources(this.StretchIntervalLabelControl, "StretchIntervalLabelControl");
            this.StretchIntervalLabelControl.Name = "StretchIntervalLabelControl";
            this.StretchIntervalLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // StretchIntervalTextEdit
            // 
            resources.ApplyResources(this.StretchIntervalTextEdit, "StretchIntervalTextEdit");
            this.StretchIntervalTextEdit.MenuManager = this.BarManager;
            this.StretchIntervalTextEdit.Name = "StretchIntervalTextEdit";
            this.StretchIntervalTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // MaximumMovementLabelControl
            // 
            resources.ApplyResources(this.MaximumMovementLabelControl, "MaximumMovementLabelControl");
            this.MaximumMovementLabelControl.Name = "MaximumMovementLabelControl";
            this.MaximumMovementLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // MaximumMovementTextEdit
            // 
            resources.ApplyResources(this.MaximumMovementTextEdit, "MaximumMovementTextEdit");
            this.MaximumMovementTextEdit.MenuManager = this.BarManager;
            this.MaximumMovementTextEdit.Name = "MaximumMovementTextEdit";
            this.MaximumMovementTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // MovementIntervalLabelControl
            // 
            resources.ApplyResources(this.MovementIntervalLabelControl, "MovementIntervalLabelControl");
            this.MovementIntervalLabelControl.Name = "MovementIntervalLabelControl";
            this.MovementIntervalLabelControl.ToolTipController = this.DefaultToolTipController;
            // 
            // CollisionPreferenceLookUpEdit
            // 
            resources.ApplyResources(this.CollisionPreferenceLookUpEdit, "CollisionPreferenceLookUpEdit");
            this.CollisionPreferenceLookUpEdit.MenuManager = this.BarManager;
            this.CollisionPreferenceLookUpEdit.Name = "CollisionPreferenceLookUpEdit";
            this.CollisionPreferenceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CollisionPreferenceLookUpEdit.Properties.Buttons"))))});
            // 
            // CollisionPreferenceLabelControl
            // 
            resources.ApplyResources(this.CollisionPreferenceLabelControl, "CollisionPreferenceLabelControl");
            this.CollisionPreferenceLabelControl.Name = "CollisionPreferenceLabelControl";
            // 
            // CollisionAdjustmentCheckEdit
            // 
            resources.ApplyResources(this.CollisionAdjustmentCheckEdit, "CollisionAdjustmentCheckEdit");
            this.CollisionAdjustmentCheckEdit.MenuManager = this.BarManager;
            this.CollisionAdjustmentCheckEdit.Name = "CollisionAdjustmentCheckEdit";
            this.CollisionAdjustmentCheckEdit.Properties.AutoWidth = true;
            this.CollisionAdjustmentCheckEdit.Properties.Caption = resources.GetString("CollisionAdjustmentCheckEdit.Properties.Caption");
            // 
            // MovementIntervalTextEdit
            // 
            resources.ApplyResources(this.MovementIntervalTextEdit, "MovementIntervalTextEdit");
            this.MovementIntervalTextEdit.MenuManager = this.BarManager;
            this.MovementIntervalTextEdit.Name = "MovementIntervalTextEdit";
            this.MovementIntervalTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // ToleranceComboBoxEdit
            // 
            resources.ApplyResources(this.ToleranceComboBoxEdit, "ToleranceComboBoxEdit");
            this.ToleranceComboBoxEdit.MenuManager = this.BarManager;
            this.ToleranceComboBoxEdit.Name = "ToleranceComboBoxEdit";
            this.ToleranceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ToleranceComboBoxEdit.Properties.Buttons"))))});
            this.ToleranceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ToleranceLabelControl
            // 
            resources.ApplyResources(this.ToleranceLabelControl, "ToleranceLabelControl");
            this.ToleranceLabelControl.Name = "ToleranceLabelControl";
            // 
            // ProfileComboBoxEdit
            // 
            resources.ApplyResources(this.ProfileComboBoxEdit, "ProfileComboBoxEdit");
            this.ProfileComboBoxEdit.Name = "ProfileComboBoxEdit";
            this.ProfileComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ProfileComboBoxEdit.Properties.Buttons"))))});
            this.ProfileComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ClashSettingsGroupControl
            // 
            resources.ApplyResources(this.ClashSettingsGroupControl, "ClashSettingsGroupControl");
            this.ClashSettingsGroupControl.Controls.Add(this.ClashViewGroupControl);
            this.ClashSettingsGroupControl.Controls.Add(this.ClashColorGroupControl);
            this.ClashSettingsGroupControl.Name = "ClashSettingsGroupControl";
            // 
            // ClashViewGroupControl
            // 
            this.ClashViewGroupControl.Controls.Add(this.ClashViewComboBoxEdit);
            resources.ApplyResources(this.ClashViewGroupControl, "ClashViewGroupControl");
            this.ClashViewGroupControl.Name = "ClashViewGroupControl";
            // 
            // ClashViewComboBoxEdit
            // 
            resources.ApplyResources(this.ClashViewComboBoxEdit, "ClashViewComboBoxEdit");
            this.ClashViewComboBoxEdit.MenuManager = this.BarManager;
            this.ClashViewComboBoxEdit.Name = "ClashViewComboBoxEdit";
            this.ClashViewComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ClashViewComboBoxEdit.Properties.Buttons"))))});
            // 
            // ClashColorGroupControl
            // 
            this.ClashColorGroupControl.Controls.Add(this.ClashHighlightColorEdit);
            resources.ApplyResources(this.ClashColorGroupControl, "ClashColorGroupControl");
            this.ClashColorGroupControl.Name = "ClashColorGroupControl";
            // 
            // ClashHighlightColorEdit
            // 
            resources.ApplyResources(this.ClashHighlightColorEdit, "ClashHighlightColorEdit");
            this.ClashHighlightColorEdit.Name = "ClashHighlightColorEdit";
            this.ClashHighlightColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ClashHighlightColorEdit.Properties.Buttons"))))});
            // 
            // HangerFamiliesConfigurationBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ClashSettingsGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.ProfileGroupControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HangerFamiliesConfigurationBase";
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).EndInit();
            this.ProfileGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.PlacementTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommonPlacementGroupControl)).EndInit();
            this.CommonPlacementGroupControl.ResumeLayout(false);
            this.CommonPlacementGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromUnionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlignToInsulationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromEndTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthRoundingComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionGroupControl)).EndInit();
            this.HangerSelectionGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HangerSelectionRadioGroup.Properties)).EndInit();
            this.FamilySettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeGroupControl)).EndInit();
            this.HardwareSizeGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HardwareSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeGroupControl)).EndInit();
            this.HangerTypeGroupControl.ResumeLayout(false);
            this.HangerTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HangerTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDetectTypeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HangerAttachmentLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutConfigurationGroupControl)).EndInit();
            this.StrutConfigurationGroupControl.ResumeLayout(false);
            this.StrutConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutBackToBackPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutInvertedPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrutStandardPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1StrutSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier1PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier2PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier3PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tier4PositionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RodConfigurationGroupControl)).EndInit();
            this.RodConfigurationGroupControl.ResumeLayout(false);
            this.RodConfigurationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseBeamClampOnOffsetCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeamOffsetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GapDistanceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodGroupControl)).EndInit();
            this.CenterRodGroupControl.ResumeLayout(false);
            this.CenterRodGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodMinWidthCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodAllHangerCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterRodNoneCheckEdit.Properties)).EndInit();
            this.CollisionDetectionTabPage.ResumeLayout(false);
            this.CollisionDetectionTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightClashesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentGroupControl)).EndInit();
            this.CollisionAdjustmentGroupControl.ResumeLayout(false);
            this.CollisionAdjustmentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideDistanceFromEndCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStrutLengthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumStretchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StretchIntervalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumMovementTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionPreferenceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollisionAdjustmentCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovementIntervalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToleranceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashSettingsGroupControl)).EndInit();
            this.ClashSettingsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClashViewGroupControl)).EndInit();
            this.ClashViewGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClashViewComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClashColorGroupControl)).EndInit();
            this.ClashColorGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClashHighlightColorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
