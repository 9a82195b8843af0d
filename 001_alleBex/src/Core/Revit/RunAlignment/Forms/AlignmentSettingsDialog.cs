/*
 * A modal DevExpress dialog for editing the run alignment and spacing preferences.
 * ShowAlignmentSettings reads the stored AlignmentAndSpacingPreferences, copies each value into a
 * check box or editor, and shows the form over the main window. If the user confirms, it decodes
 * the check boxes back into enums and doubles, stores the preferences, and sets the static
 * RunAlignmentSettings.IsContinuous flag separately. AlignmentSettingsDialog_Load hides the
 * insulation option or the centre-to-centre group, depending on static state. The remaining
 * private helpers show tooltips, format lengths and toggle check boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.RunAlignment.Forms
{
    /// <summary>
    /// The constructor is private, so instances are only created inside ShowAlignmentSettings,
    /// which owns and disposes each one.
    /// </summary>
    internal sealed class AlignmentSettingsDialog : ValidatableForm
    {
        /// <summary>
        /// Dispose uses the null-conditional operator, so a container that was never assigned is
        /// tolerated.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl EdgeToEdgeGapLabelControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl EdgeToEdgeGroupControl;
        private DevExpress.XtraEditors.CheckEdit EdgeToEdgeCheckEdit;
        private DevExpress.XtraEditors.GroupControl ConduitSpacingGroupControl;
        private DevExpress.XtraEditors.CheckEdit RunSpacingCheckEdit;
        private DevExpress.XtraEditors.LabelControl EdgeToEdgeRoundingLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit EdgeToEdgeRoundingComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl ElevationAlignmentGroupControl;
        private DevExpress.XtraEditors.CheckEdit ElevationAlignmentCheckEdit;
        private DevExpress.XtraEditors.CheckEdit SelectRunForAlignmentCheckEdit;
        private DevExpress.XtraEditors.GroupControl AlignmentTypeGroupControl;
        private DevExpress.XtraEditors.CheckEdit AlignToTopCheckEdit;
        private DevExpress.XtraEditors.CheckEdit AlignToBottomCheckEdit;
        private DevExpress.XtraEditors.TextEdit EdgeToEdgeGapTextEdit;
        private DevExpress.XtraEditors.GroupControl AlignmentTargetGroupControl;
        private DevExpress.XtraEditors.CheckEdit ReferencePlaneCheckEdit;
        private DevExpress.XtraEditors.CheckEdit AlignToEdgeCheckEdit;
        private DevExpress.XtraEditors.GroupControl CommonSpacingGroupControl;
        private DevExpress.XtraEditors.TextEdit SpacingTextEdit;
        private DevExpress.XtraEditors.LabelControl SpacingLabelControl;
        private DevExpress.XtraEditors.CheckEdit CommonSpacingCheckEdit;
        private DevExpress.XtraEditors.GroupControl CenterToCenterGroupControl;
        private DevExpress.XtraEditors.SimpleButton OpenConfigButton;
        private DevExpress.XtraEditors.CheckEdit DynamicSpacingCheckEdit;
        private DevExpress.XtraEditors.LabelControl CenterToCenterRoundingLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit CenterToCenterRoundingComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl CenterToCenterPaddingLabelControl;
        private DevExpress.XtraEditors.TextEdit CenterToCenterPaddingTextEdit;
        private DevExpress.XtraEditors.TextEdit OffsetTextEdit;
        private DevExpress.XtraEditors.CheckEdit OffsetCheckEdit;
        private DevExpress.XtraEditors.CheckEdit ContinuousAlignmentCheckEdit;
        private DevExpress.XtraEditors.CheckEdit MultipleRowsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IncludeInsulationCheckEdit;

        internal static bool ShowInsulationOption { get; set; }

        private AlignmentSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false when the dialog is not confirmed, leaving stored preferences untouched;
        /// returns true only after the preferences have been stored.
        /// </summary>
        public static bool ShowAlignmentSettings()
        {
            using (AlignmentSettingsDialog form = new AlignmentSettingsDialog())
            {
                form.MinimizeBox = false;
                form.FormRestorePosition = true;
                ControlExtensions.InitializeForm(form, new RunAlignmentSettingsCommand(), false);
                // This object is changed and passed to StoreUserPreferences only on the OK path.
                AlignmentAndSpacingPreferences preferences = RunAlignmentSettings.Current.Get();

                form.ElevationAlignmentCheckEdit.Checked = preferences.RunElevationAlignment;
                // Each group of boxes mirrors one enum by equality. A listed enum value therefore
                // checks exactly one box in its group.
                form.AlignToTopCheckEdit.Checked = preferences.ElevationAlignmentType == AlignmentType.Top;
                form.AlignToBottomCheckEdit.Checked = preferences.ElevationAlignmentType == AlignmentType.Bottom;
                form.SelectRunForAlignmentCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.Run;
                form.AlignToEdgeCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.Edge;
                form.ReferencePlaneCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.ReferenceLine;
                form.OffsetCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.UserEnteredZValue;
                form.OffsetTextEdit.EditValue = preferences.OffsetValue;
                form.RunSpacingCheckEdit.Checked = preferences.RunHorizontalSpacing;
                form.CenterToCenterRoundingComboBoxEdit.EditValue = preferences.CenterToCenterRounding;
                form.CenterToCenterPaddingTextEdit.EditValue = preferences.CenterToCenterPadding;
                form.EdgeToEdgeGapTextEdit.EditValue = preferences.EdgeToEdgeSpacing;
                form.EdgeToEdgeRoundingComboBoxEdit.EditValue = preferences.EdgeToEdgeRounding;
                form.SpacingTextEdit.EditValue = preferences.CommonSpacing;
                form.EdgeToEdgeCheckEdit.Checked = preferences.SpacingType == SpacingType.EdgeToEdge;
                form.DynamicSpacingCheckEdit.Checked = preferences.SpacingType == SpacingType.CenterToCenter;
                form.CommonSpacingCheckEdit.Checked = preferences.SpacingType == SpacingType.CommonSpacing;
                form.MultipleRowsCheckEdit.Checked = preferences.MultiTierProcessing;
                form.IncludeInsulationCheckEdit.Checked = preferences.IncludeInsulation;
                // Any result other than OK, such as Cancel or closing the window, returns before
                // anything is written.
                if (DialogResult.OK != form.ShowDialog(DocumentProvider.MainWindow))
                {
                    return false;
                }
                preferences.RunElevationAlignment = form.ElevationAlignmentCheckEdit.Checked;
                // Top is chosen only when its box is checked; in every other case Bottom is saved,
                // including when neither box is checked.
                preferences.ElevationAlignmentType = form.AlignToTopCheckEdit.Checked ? AlignmentType.Top : AlignmentType.Bottom;
                // These four boxes share RadioGroupIndex 1 and are tested in the order Run, Edge,
                // ReferenceLine. If none is checked, UserEnteredZValue is saved; for example, with
                // only ReferencePlaneCheckEdit checked, ReferenceLine is saved.
                preferences.AlignmentBasis = form.SelectRunForAlignmentCheckEdit.Checked ? AlignmentBasis.Run :
                    form.AlignToEdgeCheckEdit.Checked ? AlignmentBasis.Edge :
                    form.ReferencePlaneCheckEdit.Checked ? AlignmentBasis.ReferenceLine : AlignmentBasis.UserEnteredZValue;

                preferences.RunHorizontalSpacing = form.RunSpacingCheckEdit.Checked;
                // CenterToCenter is tested first, then EdgeToEdge; anything else becomes
                // CommonSpacing. For example, when the load handler hides and unchecks the dynamic
                // box and the edge box is clear, CommonSpacing is saved.
                preferences.SpacingType = form.DynamicSpacingCheckEdit.Checked ? SpacingType.CenterToCenter :
                    form.EdgeToEdgeCheckEdit.Checked ? SpacingType.EdgeToEdge : SpacingType.CommonSpacing;
                preferences.CenterToCenterRounding = (double)form.CenterToCenterRoundingComboBoxEdit.EditValue;
                preferences.CenterToCenterPadding = (double)form.CenterToCenterPaddingTextEdit.EditValue;
                preferences.EdgeToEdgeSpacing = (double)form.EdgeToEdgeGapTextEdit.EditValue;
                preferences.EdgeToEdgeRounding = (double)form.EdgeToEdgeRoundingComboBoxEdit.EditValue;
                preferences.CommonSpacing = (double)form.SpacingTextEdit.EditValue;
                preferences.OffsetValue = (double)form.OffsetTextEdit.EditValue;
                preferences.MultiTierProcessing = form.MultipleRowsCheckEdit.Checked;
                preferences.IncludeInsulation = form.IncludeInsulationCheckEdit.Checked;

                // IsContinuous is kept outside the preferences object and is set after storing.
                // The check box is never filled from it, so the box opens in its designer state
                // each time.
                RunAlignmentSettings.Current.StoreUserPreferences(preferences);

                RunAlignmentSettings.IsContinuous = form.ContinuousAlignmentCheckEdit.Checked;
            }
            return true;
        }

        /// <summary>
        /// Supplies the Alignment feature value to the ValidatableForm base.
        /// </summary>
        protected override SelectionConfigurationFeatures? SelectionFeatures => SelectionConfigurationFeatures.Alignment;

        /// <summary>
        /// Releases the component container only on explicit disposal, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager globalComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AlignmentSettingsDialog));
            EdgeToEdgeGapLabelControl = new DevExpress.XtraEditors.LabelControl();
            EdgeToEdgeGroupControl = new DevExpress.XtraEditors.GroupControl();
            EdgeToEdgeRoundingLabelControl = new DevExpress.XtraEditors.LabelControl();
            EdgeToEdgeRoundingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            EdgeToEdgeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            EdgeToEdgeGapTextEdit = new DevExpress.XtraEditors.TextEdit();
            ConduitSpacingGroupControl = new DevExpress.XtraEditors.GroupControl();
            CommonSpacingGroupControl = new DevExpress.XtraEditors.GroupControl();
            SpacingTextEdit = new DevExpress.XtraEditors.TextEdit();
            SpacingLabelControl = new DevExpress.XtraEditors.LabelControl();
            CommonSpacingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            RunSpacingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CenterToCenterGroupControl = new DevExpress.XtraEditors.GroupControl();
            OpenConfigButton = new DevExpress.XtraEditors.SimpleButton();
            DynamicSpacingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CenterToCenterRoundingLabelControl = new DevExpress.XtraEditors.LabelControl();
            CenterToCenterRoundingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            CenterToCenterPaddingLabelControl = new DevExpress.XtraEditors.LabelControl();
            CenterToCenterPaddingTextEdit = new DevExpress.XtraEditors.TextEdit();
            ElevationAlignmentGroupControl = new DevExpress.XtraEditors.GroupControl();
            AlignmentTargetGroupControl = new DevExpress.XtraEditors.GroupControl();
            OffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            OffsetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ReferencePlaneCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            AlignToEdgeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            SelectRunForAlignmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            AlignmentTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
            AlignToTopCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            AlignToBottomCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ElevationAlignmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ContinuousAlignmentCheckEdit = new CheckEdit();
            MultipleRowsCheckEdit = new CheckEdit();
            IncludeInsulationCheckEdit = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGroupControl).BeginInit();
            EdgeToEdgeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeRoundingComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EdgeToEdgeGapTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConduitSpacingGroupControl).BeginInit();
            ConduitSpacingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingGroupControl).BeginInit();
            CommonSpacingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SpacingTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CommonSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RunSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterGroupControl).BeginInit();
            CenterToCenterGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DynamicSpacingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterRoundingComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CenterToCenterPaddingTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentGroupControl).BeginInit();
            ElevationAlignmentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AlignmentTargetGroupControl).BeginInit();
            AlignmentTargetGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OffsetCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ReferencePlaneCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignToEdgeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectRunForAlignmentCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignmentTypeGroupControl).BeginInit();
            AlignmentTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AlignToTopCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignToBottomCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ElevationAlignmentCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)ContinuousAlignmentCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)MultipleRowsCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)IncludeInsulationCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // EdgeToEdgeGapLabelControl
            // 
            globalComponentResourceManager.ApplyResources(EdgeToEdgeGapLabelControl, "EdgeToEdgeGapLabelControl");
            EdgeToEdgeGapLabelControl.Name = "EdgeToEdgeGapLabelControl";
            EdgeToEdgeGapLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeGroupControl
            // 
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeRoundingLabelControl);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeRoundingComboBoxEdit);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeCheckEdit);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeGapLabelControl);
            EdgeToEdgeGroupControl.Controls.Add(EdgeToEdgeGapTextEdit);
            globalComponentResourceManager.ApplyResources(EdgeToEdgeGroupControl, "EdgeToEdgeGroupControl");
            EdgeToEdgeGroupControl.Name = "EdgeToEdgeGroupControl";
            // 
            // EdgeToEdgeRoundingLabelControl
            // 
            globalComponentResourceManager.ApplyResources(EdgeToEdgeRoundingLabelControl, "EdgeToEdgeRoundingLabelControl");
            EdgeToEdgeRoundingLabelControl.Name = "EdgeToEdgeRoundingLabelControl";
            EdgeToEdgeRoundingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeRoundingComboBoxEdit
            // 
            globalComponentResourceManager.ApplyResources(EdgeToEdgeRoundingComboBoxEdit, "EdgeToEdgeRoundingComboBoxEdit");
            EdgeToEdgeRoundingComboBoxEdit.Name = "EdgeToEdgeRoundingComboBoxEdit";
            EdgeToEdgeRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(globalComponentResourceManager.GetObject("EdgeToEdgeRoundingComboBoxEdit.Properties.Buttons")))});
            EdgeToEdgeRoundingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            EdgeToEdgeRoundingComboBoxEdit.ToolTipController = DefaultToolTipController;
            // 
            // EdgeToEdgeCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(EdgeToEdgeCheckEdit, "EdgeToEdgeCheckEdit");
            EdgeToEdgeCheckEdit.Name = "EdgeToEdgeCheckEdit";
            EdgeToEdgeCheckEdit.Properties.AutoWidth = true;
            EdgeToEdgeCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("EdgeToEdgeCheckEdit.Properties.Caption");
            EdgeToEdgeCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            // 
            // EdgeToEdgeGapTextEdit
            // 
            globalComponentResourceManager.ApplyResources(EdgeToEdgeGapTextEdit, "EdgeToEdgeGapTextEdit");
            EdgeToEdgeGapTextEdit.Name = "EdgeToEdgeGapTextEdit";
            EdgeToEdgeGapTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // ConduitSpacingGroupControl
            // 
            globalComponentResourceManager.ApplyResources(ConduitSpacingGroupControl, "ConduitSpacingGroupControl");
            ConduitSpacingGroupControl.Controls.Add(CommonSpacingGroupControl);
            ConduitSpacingGroupControl.Controls.Add(RunSpacingCheckEdit);
            ConduitSpacingGroupControl.Controls.Add(EdgeToEdgeGroupControl);
            ConduitSpacingGroupControl.Controls.Add(CenterToCenterGroupControl);
            ConduitSpacingGroupControl.Name = "ConduitSpacingGroupControl";
            // 
            // CommonSpacingGroupControl
            // 
            CommonSpacingGroupControl.Controls.Add(SpacingTextEdit);
            CommonSpacingGroupControl.Controls.Add(SpacingLabelControl);
            CommonSpacingGroupControl.Controls.Add(CommonSpacingCheckEdit);
            globalComponentResourceManager.ApplyResources(CommonSpacingGroupControl, "CommonSpacingGroupControl");
            CommonSpacingGroupControl.Name = "CommonSpacingGroupControl";
            // 
            // SpacingTextEdit
            // 
            globalComponentResourceManager.ApplyResources(SpacingTextEdit, "SpacingTextEdit");
            SpacingTextEdit.Name = "SpacingTextEdit";
            SpacingTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // SpacingLabelControl
            // 
            globalComponentResourceManager.ApplyResources(SpacingLabelControl, "SpacingLabelControl");
            SpacingLabelControl.Name = "SpacingLabelControl";
            SpacingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CommonSpacingCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(CommonSpacingCheckEdit, "CommonSpacingCheckEdit");
            CommonSpacingCheckEdit.Name = "CommonSpacingCheckEdit";
            CommonSpacingCheckEdit.Properties.AutoWidth = true;
            CommonSpacingCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("CommonSpacingCheckEdit.Properties.Caption");
            CommonSpacingCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            // 
            // RunSpacingCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(RunSpacingCheckEdit, "RunSpacingCheckEdit");
            RunSpacingCheckEdit.Name = "RunSpacingCheckEdit";
            RunSpacingCheckEdit.Properties.AutoWidth = true;
            RunSpacingCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("RunSpacingCheckEdit.Properties.Caption");
            RunSpacingCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterGroupControl
            // 
            CenterToCenterGroupControl.Controls.Add(OpenConfigButton);
            CenterToCenterGroupControl.Controls.Add(DynamicSpacingCheckEdit);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterRoundingLabelControl);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterRoundingComboBoxEdit);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterPaddingLabelControl);
            CenterToCenterGroupControl.Controls.Add(CenterToCenterPaddingTextEdit);
            globalComponentResourceManager.ApplyResources(CenterToCenterGroupControl, "CenterToCenterGroupControl");
            CenterToCenterGroupControl.Name = "CenterToCenterGroupControl";
            // 
            // OpenConfigButton
            // 
            globalComponentResourceManager.ApplyResources(OpenConfigButton, "OpenConfigButton");
            OpenConfigButton.Name = "OpenConfigButton";
            // 
            // DynamicSpacingCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(DynamicSpacingCheckEdit, "DynamicSpacingCheckEdit");
            DynamicSpacingCheckEdit.Name = "DynamicSpacingCheckEdit";
            DynamicSpacingCheckEdit.Properties.AutoWidth = true;
            DynamicSpacingCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("DynamicSpacingCheckEdit.Properties.Caption");
            DynamicSpacingCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            // 
            // CenterToCenterRoundingLabelControl
            // 
            globalComponentResourceManager.ApplyResources(CenterToCenterRoundingLabelControl, "CenterToCenterRoundingLabelControl");
            CenterToCenterRoundingLabelControl.Name = "CenterToCenterRoundingLabelControl";
            CenterToCenterRoundingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterRoundingComboBoxEdit
            // 
            globalComponentResourceManager.ApplyResources(CenterToCenterRoundingComboBoxEdit, "CenterToCenterRoundingComboBoxEdit");
            CenterToCenterRoundingComboBoxEdit.Name = "CenterToCenterRoundingComboBoxEdit";
            CenterToCenterRoundingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(globalComponentResourceManager.GetObject("CenterToCenterRoundingComboBoxEdit.Properties.Buttons")))});
            CenterToCenterRoundingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            CenterToCenterRoundingComboBoxEdit.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterPaddingLabelControl
            // 
            globalComponentResourceManager.ApplyResources(CenterToCenterPaddingLabelControl, "CenterToCenterPaddingLabelControl");
            CenterToCenterPaddingLabelControl.Name = "CenterToCenterPaddingLabelControl";
            CenterToCenterPaddingLabelControl.ToolTipController = DefaultToolTipController;
            // 
            // CenterToCenterPaddingTextEdit
            // 
            globalComponentResourceManager.ApplyResources(CenterToCenterPaddingTextEdit, "CenterToCenterPaddingTextEdit");
            CenterToCenterPaddingTextEdit.Name = "CenterToCenterPaddingTextEdit";
            CenterToCenterPaddingTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // ElevationAlignmentGroupControl
            // 
            globalComponentResourceManager.ApplyResources(ElevationAlignmentGroupControl, "ElevationAlignmentGroupControl");
            ElevationAlignmentGroupControl.Controls.Add(AlignmentTargetGroupControl);
            ElevationAlignmentGroupControl.Controls.Add(AlignmentTypeGroupControl);
            ElevationAlignmentGroupControl.Controls.Add(ElevationAlignmentCheckEdit);
            ElevationAlignmentGroupControl.Name = "ElevationAlignmentGroupControl";
            // 
            // AlignmentTargetGroupControl
            // 
            AlignmentTargetGroupControl.Controls.Add(OffsetTextEdit);
            AlignmentTargetGroupControl.Controls.Add(OffsetCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(ReferencePlaneCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(AlignToEdgeCheckEdit);
            AlignmentTargetGroupControl.Controls.Add(SelectRunForAlignmentCheckEdit);
            globalComponentResourceManager.ApplyResources(AlignmentTargetGroupControl, "AlignmentTargetGroupControl");
            AlignmentTargetGroupControl.Name = "AlignmentTargetGroupControl";
            // 
            // OffsetTextEdit
            // 
            globalComponentResourceManager.ApplyResources(OffsetTextEdit, "OffsetTextEdit");
            OffsetTextEdit.Name = "OffsetTextEdit";
            OffsetTextEdit.ToolTipController = DefaultToolTipController;
            // 
            // OffsetCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(OffsetCheckEdit, "OffsetCheckEdit");
            OffsetCheckEdit.Name = "OffsetCheckEdit";
            OffsetCheckEdit.Properties.AutoWidth = true;
            OffsetCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("OffsetCheckEdit.Properties.Caption");
            OffsetCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            OffsetCheckEdit.Properties.RadioGroupIndex = 1;
            OffsetCheckEdit.TabStop = false;
            OffsetCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // ReferencePlaneCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(ReferencePlaneCheckEdit, "ReferencePlaneCheckEdit");
            ReferencePlaneCheckEdit.Name = "ReferencePlaneCheckEdit";
            ReferencePlaneCheckEdit.Properties.AutoWidth = true;
            ReferencePlaneCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("ReferencePlaneCheckEdit.Properties.Caption");
            ReferencePlaneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            ReferencePlaneCheckEdit.Properties.RadioGroupIndex = 1;
            ReferencePlaneCheckEdit.TabStop = false;
            ReferencePlaneCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // AlignToEdgeCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(AlignToEdgeCheckEdit, "AlignToEdgeCheckEdit");
            AlignToEdgeCheckEdit.Name = "AlignToEdgeCheckEdit";
            AlignToEdgeCheckEdit.Properties.AutoWidth = true;
            AlignToEdgeCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("AlignToEdgeCheckEdit.Properties.Caption");
            AlignToEdgeCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            AlignToEdgeCheckEdit.Properties.RadioGroupIndex = 1;
            AlignToEdgeCheckEdit.TabStop = false;
            AlignToEdgeCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // SelectRunForAlignmentCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(SelectRunForAlignmentCheckEdit, "SelectRunForAlignmentCheckEdit");
            SelectRunForAlignmentCheckEdit.Name = "SelectRunForAlignmentCheckEdit";
            SelectRunForAlignmentCheckEdit.Properties.AutoWidth = true;
            SelectRunForAlignmentCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("SelectRunForAlignmentCheckEdit.Properties.Caption");
            SelectRunForAlignmentCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            SelectRunForAlignmentCheckEdit.Properties.RadioGroupIndex = 1;
            SelectRunForAlignmentCheckEdit.TabStop = false;
            SelectRunForAlignmentCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // AlignmentTypeGroupControl
            // 
            AlignmentTypeGroupControl.Controls.Add(AlignToTopCheckEdit);
            AlignmentTypeGroupControl.Controls.Add(AlignToBottomCheckEdit);
            globalComponentResourceManager.ApplyResources(AlignmentTypeGroupControl, "AlignmentTypeGroupControl");
            AlignmentTypeGroupControl.Name = "AlignmentTypeGroupControl";
            // 
            // AlignToTopCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(AlignToTopCheckEdit, "AlignToTopCheckEdit");
            AlignToTopCheckEdit.Name = "AlignToTopCheckEdit";
            AlignToTopCheckEdit.Properties.AutoWidth = true;
            AlignToTopCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("AlignToTopCheckEdit.Properties.Caption");
            AlignToTopCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            // 
            // AlignToBottomCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(AlignToBottomCheckEdit, "AlignToBottomCheckEdit");
            AlignToBottomCheckEdit.Name = "AlignToBottomCheckEdit";
            AlignToBottomCheckEdit.Properties.AutoWidth = true;
            AlignToBottomCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("AlignToBottomCheckEdit.Properties.Caption");
            AlignToBottomCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            // 
            // ElevationAlignmentCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(ElevationAlignmentCheckEdit, "ElevationAlignmentCheckEdit");
            ElevationAlignmentCheckEdit.Name = "ElevationAlignmentCheckEdit";
            ElevationAlignmentCheckEdit.Properties.AutoWidth = true;
            ElevationAlignmentCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("ElevationAlignmentCheckEdit.Properties.Caption");
            ElevationAlignmentCheckEdit.ToolTipController = DefaultToolTipController;
            // 
            // ConfigurationFormAction
            // 
            globalComponentResourceManager.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.ExportImportVisible = false;
            ConfigurationFormAction.LogoVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.SpringLeftmostButton = false;
            ConfigurationFormAction.TakeOwnershipVisible = false;
            // 
            // ContinuousAlignmentCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(ContinuousAlignmentCheckEdit, "ContinuousAlignmentCheckEdit");
            ContinuousAlignmentCheckEdit.Name = "ContinuousAlignmentCheckEdit";
            ContinuousAlignmentCheckEdit.Properties.AutoWidth = true;
            ContinuousAlignmentCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("ContinuousAlignmentCheckEdit.Properties.Caption");
            // 
            // MultipleRowsCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(MultipleRowsCheckEdit, "MultipleRowsCheckEdit");
            MultipleRowsCheckEdit.Name = "MultipleRowsCheckEdit";
            MultipleRowsCheckEdit.Properties.AutoWidth = true;
            MultipleRowsCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("MultipleRowsCheckEdit.Properties.Caption");
            // 
            // IncludeInsulationCheckEdit
            // 
            globalComponentResourceManager.ApplyResources(IncludeInsulationCheckEdit, "IncludeInsulationCheckEdit");
            IncludeInsulationCheckEdit.Name = "IncludeInsulationCheckEdit";
            IncludeInsulationCheckEdit.Properties.AutoWidth = true;
            IncludeInsulationCheckEdit.Properties.Caption = globalComponentResourceManager.GetString("IncludeInsulationCheckEdit.Properties.Caption");
            // 
            // AlignmentSettingsDialog
            // 
            globalComponentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(IncludeInsulationCheckEdit);
            Controls.Add(MultipleRowsCheckEdit);
            Controls.Add(ContinuousAlignmentCheckEdit);
            Controls.Add(ElevationAlignmentGroupControl);
            Controls.Add(ConduitSpacingGroupControl);
            Controls.Add(ConfigurationFormAction);
            FormRestorePosition = true;
            MinimizeBox = false;
            Name = "AlignmentSettingsDialog";
            ((ISupportInitialize)EdgeToEdgeGroupControl).EndInit();
            EdgeToEdgeGroupControl.ResumeLayout(false);
            EdgeToEdgeGroupControl.PerformLayout();
            ((ISupportInitialize)EdgeToEdgeRoundingComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)EdgeToEdgeCheckEdit.Properties).EndInit();
            ((ISupportInitialize)EdgeToEdgeGapTextEdit.Properties).EndInit();
            ((ISupportInitialize)ConduitSpacingGroupControl).EndInit();
            ConduitSpacingGroupControl.ResumeLayout(false);
            ConduitSpacingGroupControl.PerformLayout();
            ((ISupportInitialize)CommonSpacingGroupControl).EndInit();
            CommonSpacingGroupControl.ResumeLayout(false);
            CommonSpacingGroupControl.PerformLayout();
            ((ISupportInitialize)SpacingTextEdit.Properties).EndInit();
            ((ISupportInitialize)CommonSpacingCheckEdit.Properties).EndInit();
            ((ISupportInitialize)RunSpacingCheckEdit.Properties).EndInit();
            ((ISupportInitialize)CenterToCenterGroupControl).EndInit();
            CenterToCenterGroupControl.ResumeLayout(false);
            CenterToCenterGroupControl.PerformLayout();
            ((ISupportInitialize)DynamicSpacingCheckEdit.Properties).EndInit();
            ((ISupportInitialize)CenterToCenterRoundingComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)CenterToCenterPaddingTextEdit.Properties).EndInit();
            ((ISupportInitialize)ElevationAlignmentGroupControl).EndInit();
            ElevationAlignmentGroupControl.ResumeLayout(false);
            ElevationAlignmentGroupControl.PerformLayout();
            ((ISupportInitialize)AlignmentTargetGroupControl).EndInit();
            AlignmentTargetGroupControl.ResumeLayout(false);
            AlignmentTargetGroupControl.PerformLayout();
            ((ISupportInitialize)OffsetTextEdit.Properties).EndInit();
            ((ISupportInitialize)OffsetCheckEdit.Properties).EndInit();
            ((ISupportInitialize)ReferencePlaneCheckEdit.Properties).EndInit();
            ((ISupportInitialize)AlignToEdgeCheckEdit.Properties).EndInit();
            ((ISupportInitialize)SelectRunForAlignmentCheckEdit.Properties).EndInit();
            ((ISupportInitialize)AlignmentTypeGroupControl).EndInit();
            AlignmentTypeGroupControl.ResumeLayout(false);
            AlignmentTypeGroupControl.PerformLayout();
            ((ISupportInitialize)AlignToTopCheckEdit.Properties).EndInit();
            ((ISupportInitialize)AlignToBottomCheckEdit.Properties).EndInit();
            ((ISupportInitialize)ElevationAlignmentCheckEdit.Properties).EndInit();
            ((ISupportInitialize)ContinuousAlignmentCheckEdit.Properties).EndInit();
            ((ISupportInitialize)MultipleRowsCheckEdit.Properties).EndInit();
            ((ISupportInitialize)IncludeInsulationCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Anchors the tooltip to OffsetCheckEdit and passes that box's caption as the single
        /// argument.
        /// </summary>
        private void ShowOffsetToolTip(BaseControl control)
        {
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, OffsetCheckEdit, new string[] { OffsetCheckEdit.Text });
        }

        private void ShowEdgeToEdgeGapToolTip(BaseControl control)
        {
            // Anchors the tooltip to the gap label and passes no arguments.
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, EdgeToEdgeGapLabelControl, Array.Empty<string>());
        }

        private void ShowEdgeToEdgeToolTip(BaseControl control)
        {
            // Unlike the other helpers, this anchors the tooltip to the passed control itself,
            // with the edge-to-edge caption as its argument.
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, control, new string[] { EdgeToEdgeCheckEdit.Text });
        }

        private void ShowSpacingToolTip(BaseControl control)
        {
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, SpacingLabelControl, Array.Empty<string>());
        }

        private void ShowCenterToCenterRoundingToolTip(BaseControl control)
        {
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, CenterToCenterRoundingLabelControl, Array.Empty<string>());
        }

        private void ShowCenterToCenterPaddingToolTip(BaseControl control)
        {
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, CenterToCenterPaddingLabelControl, Array.Empty<string>());
        }

		private void OffsetCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the offset value editable only while the user-entered offset basis is
			// selected.
			OffsetTextEdit.Enabled = OffsetCheckEdit.Checked;
		}

		private void EdgeToEdgeGapTextEdit_Validating(object sender, CancelEventArgs e)
		{
			// Rewrites whatever the user typed through FormatLengthOrEmpty, using the active
			// document and UnitTypes.Length, before validation completes.
			EdgeToEdgeGapTextEdit.Text = RevitExtensions2.FormatLengthOrEmpty(EdgeToEdgeGapTextEdit.Text, DocumentProvider.Document, UnitTypes.Length, false);
		}

		private void AlignmentSettingsDialog_Load(object sender, EventArgs e)
		{
			// Hiding the box alone would not be enough; unchecking it also keeps a previously
			// saved true from being written back.
			if (!ShowInsulationOption)
			{
				IncludeInsulationCheckEdit.Visible = false;
				IncludeInsulationCheckEdit.Checked = false;
			}
			if (DynamicSpacingSettings.Current == null)
			{
				CenterToCenterGroupControl.Visible = false;
				DynamicSpacingCheckEdit.Checked = false;
			}
		}

		/// <summary>
		/// Returns null while the Run basis is selected. Otherwise it returns four captions joined
		/// by empty strings, giving one string with no separators between them.
		/// </summary>
		private string GetAlignmentSettingsToolTipText(CheckEdit sender)
		{
			if (!SelectRunForAlignmentCheckEdit.Checked)
			{
				string[] obj = new string[8]
				{
			AlignmentTargetGroupControl.Text,
			string.Empty,
			SelectRunForAlignmentCheckEdit.Text,
			string.Empty,
			MultipleRowsCheckEdit.Text,
			string.Empty,
			ElevationAlignmentCheckEdit.Text,
			string.Empty
				};
                return string.Concat(obj);
			}
			return null;
		}

		private bool isInsulationCheckeditEnabled()
		{
			// Yields true only when both multiple rows and elevation alignment are checked; any
			// other combination gives false.
			if (MultipleRowsCheckEdit.Checked)
			{
				return ElevationAlignmentCheckEdit.Checked;
			}
			return false;
		}

        private static void ConfigureTextEdit(TextEdit textEdit)
        {
            // Installs length conversion handlers bound to the document that is current when this
            // runs.
            ControlExtensions.SetConvertEditValueHandlers(textEdit.Properties, DocumentProvider.Document, UnitTypes.Length);
        }

        private static string FormatDistance(double value)
        {
            // The value is divided by 12 before formatting, so 24 is passed on as 2.0.
            return RevitExtensions2.FormatLength(value / 12.0, DocumentProvider.Document, UnitTypes.Length, false);
        }

        private static void ApplyCheckBoxStyle(CheckEdit checkEdit)
        {
            // An index of -1 removes the box from any radio group, so it toggles independently of
            // boxes sharing index 1.
            checkEdit.Properties.RadioGroupIndex = -1;
        }

        private static void InitializeCheckEdit(CheckEdit checkEdit)
        {
            // Fires the box's check-changed handling so dependent controls match its current
            // state; RefreshCheckEdit below does the same.
            ControlExtensions.InvokeCheckChanged(checkEdit);
        }

        private static void RefreshCheckEdit(CheckEdit checkEdit)
        {
            ControlExtensions.InvokeCheckChanged(checkEdit);
        }

        private static void HandleDialogClosed(object sender, EventArgs e)
        {
            // Relies on DynamicSpacingSettings.Current being non-null, the same condition under
            // which the load handler keeps the centre-to-centre group visible.
            DynamicSpacingSettings.Current.ShowSettingsDialog(DocumentProvider.Document);
        }
	}
}
