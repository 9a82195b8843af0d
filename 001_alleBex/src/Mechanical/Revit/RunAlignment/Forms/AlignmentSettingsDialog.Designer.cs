using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.RunAlignment.Forms
{
    internal sealed class AlignmentSettingsDialog : ValidatableForm
    {
        private IContainer components;

        private ConfigurationFormAction ConfigurationFormAction;

        private GroupControl ElevationAlignmentGroupControl;
        private CheckEdit AlignToRunCheckEdit;
        private GroupControl AlignmentTypeGroupControl;
        private CheckEdit AlignToTopCheckEdit;
        private CheckEdit AlignToBottomCheckEdit;
        private GroupControl AlignmentTargetGroupControl;
        private CheckEdit AlignToReferencePlaneCheckEdit;
        private CheckEdit AlignToEdgeCheckEdit;
        private LookUpEdit AlignToReferencePlaneLookUpEdit;
        private GroupControl AlignToReferencePlaneGroupControl;
        private CheckEdit UseInsulationCheckEdit;

        private AlignmentSettingsDialog()
        {
            InitializeComponent();

            new[]
            {
                AlignToReferencePlaneCheckEdit,
                (BaseControl) AlignToReferencePlaneLookUpEdit
            }.ForEach(_ => _.ValidateWhenChecked(Validator, AlignToReferencePlaneCheckEdit));

            AlignToTopCheckEdit.SetToolTip(null, AlignToTopCheckEdit.ToolTipController, R.AlignmentSettingsAlignToTopCheckEditToolTip);
            AlignToBottomCheckEdit.SetToolTip(null, AlignToBottomCheckEdit.ToolTipController, R.AlignmentSettingsAlignToBottomCheckEditToolTip);
            AlignToReferencePlaneLookUpEdit.Properties.BindReferencePlanes(true, RevitContext.Document, RevitContext.Document.ActiveView);

            new[]
            {
                AlignToTopCheckEdit,
                AlignToBottomCheckEdit
            }.ForEach(_ => _.Properties.RadioGroupIndex = 2);

            new[]
            {
                AlignToRunCheckEdit,
                AlignToEdgeCheckEdit,
                AlignToReferencePlaneCheckEdit
            }.AsRadioGroup(CheckEditGroupOptions.Default);
            AlignToReferencePlaneCheckEdit.EnableSiblingsWhenChecked();

            this.FormClosing += HandleSettingsDialogFormClosing;
        }

        public static bool ShowAlignmentSettings(ICommandInfo commandContext)
        {
            using (AlignmentSettingsDialog dialog = new AlignmentSettingsDialog())
            {
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.Text = string.Format(dialog.Text, commandContext.Title);
                DialogShowHelper.Prepare(dialog, commandContext, false);

                AlignmentAndSpacingPreferences preferences = MechanicalSettings.Instance.AlignmentAndSpacingPreferences;
                dialog.AlignToTopCheckEdit.Checked = preferences.ElevationAlignmentType == AlignmentType.Top;
                dialog.AlignToBottomCheckEdit.Checked = preferences.ElevationAlignmentType == AlignmentType.Bottom;
                dialog.AlignToRunCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.Run;
                dialog.AlignToEdgeCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.Edge;
                dialog.AlignToReferencePlaneCheckEdit.Checked = preferences.AlignmentBasis == AlignmentBasis.ReferenceLine;
                dialog.AlignToReferencePlaneLookUpEdit.EditValue = RevitContext.Document.GetElement(new Autodesk.Revit.DB.ElementId(preferences.ReferencePlaneId))?.UniqueId;
                dialog.UseInsulationCheckEdit.Checked = preferences.IncludeInsulation;

                if (dialog.ShowDialog(RevitContext.MainWindow) != DialogResult.OK)
                    return false;

                preferences.RunElevationAlignment = true;
                preferences.RunHorizontalSpacing = false;
                preferences.ElevationAlignmentType = dialog.AlignToTopCheckEdit.Checked ? AlignmentType.Top : AlignmentType.Bottom;
                preferences.AlignmentBasis = dialog.AlignToRunCheckEdit.Checked
                    ? AlignmentBasis.Run
                    : dialog.AlignToEdgeCheckEdit.Checked ? AlignmentBasis.Edge : AlignmentBasis.ReferenceLine;

                Autodesk.Revit.DB.ReferencePlane referencePlane = dialog.AlignToReferencePlaneLookUpEdit.EditValue is string uniqueId ? RevitContext.Document.GetElement(uniqueId) as Autodesk.Revit.DB.ReferencePlane : null;
                preferences.ReferencePlaneId = referencePlane == null
                    ? Autodesk.Revit.DB.ElementId.InvalidElementId.IntegerValue
                    : referencePlane.Id.IntegerValue;
                preferences.IncludeInsulation = dialog.UseInsulationCheckEdit.Checked;

                MechanicalSettings.Instance.AlignmentAndSpacingPreferences = preferences;
                return true;
            }
        }

        protected override SelectionConfigurationFeatures? SelectionFeatures
        {
            get { return SelectionConfigurationFeatures.Alignment; }
        }

        private void HandleSettingsDialogFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            List<string> errors = new List<string>();
            if (AlignToReferencePlaneCheckEdit.Checked)
            {
                if (AlignToReferencePlaneLookUpEdit.EditValue == null)
                    errors.Add(string.Format(R.AlignmentSettingsReferencePlaneRequired, AlignToReferencePlaneCheckEdit.Text));
            }

            if (errors.Any())
            {
                MessageHelper.ShowWarning(errors.JoinWith(Environment.NewLine), DialogOwnerHelper.Default);
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlignmentSettingsDialog));
            this.ElevationAlignmentGroupControl = new GroupControl();
            this.UseInsulationCheckEdit = new CheckEdit();
            this.AlignmentTargetGroupControl = new GroupControl();
            this.AlignToReferencePlaneGroupControl = new GroupControl();
            this.AlignToReferencePlaneCheckEdit = new CheckEdit();
            this.AlignToReferencePlaneLookUpEdit = new LookUpEdit();
            this.AlignToEdgeCheckEdit = new CheckEdit();
            this.AlignToRunCheckEdit = new CheckEdit();
            this.AlignmentTypeGroupControl = new GroupControl();
            this.AlignToTopCheckEdit = new CheckEdit();
            this.AlignToBottomCheckEdit = new CheckEdit();
            this.ConfigurationFormAction = new ConfigurationFormAction();
            ((ISupportInitialize)(this.ElevationAlignmentGroupControl)).BeginInit();
            this.ElevationAlignmentGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.UseInsulationCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignmentTargetGroupControl)).BeginInit();
            this.AlignmentTargetGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.AlignToReferencePlaneGroupControl)).BeginInit();
            this.AlignToReferencePlaneGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.AlignToReferencePlaneCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignToReferencePlaneLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignToEdgeCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignToRunCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignmentTypeGroupControl)).BeginInit();
            this.AlignmentTypeGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.AlignToTopCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AlignToBottomCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ElevationAlignmentGroupControl
            // 
            resources.ApplyResources(this.ElevationAlignmentGroupControl, "ElevationAlignmentGroupControl");
            this.ElevationAlignmentGroupControl.Controls.Add(this.UseInsulationCheckEdit);
            this.ElevationAlignmentGroupControl.Controls.Add(this.AlignmentTargetGroupControl);
            this.ElevationAlignmentGroupControl.Controls.Add(this.AlignmentTypeGroupControl);
            this.ElevationAlignmentGroupControl.Name = "ElevationAlignmentGroupControl";
            // 
            // UseInsulationCheckEdit
            // 
            resources.ApplyResources(this.UseInsulationCheckEdit, "UseInsulationCheckEdit");
            this.UseInsulationCheckEdit.Name = "UseInsulationCheckEdit";
            this.UseInsulationCheckEdit.Properties.AutoWidth = true;
            this.UseInsulationCheckEdit.Properties.Caption = resources.GetString("UseInsulationCheckEdit.Properties.Caption");
            // 
            // AlignmentTargetGroupControl
            // 
            this.AlignmentTargetGroupControl.Controls.Add(this.AlignToReferencePlaneGroupControl);
            this.AlignmentTargetGroupControl.Controls.Add(this.AlignToEdgeCheckEdit);
            this.AlignmentTargetGroupControl.Controls.Add(this.AlignToRunCheckEdit);
            resources.ApplyResources(this.AlignmentTargetGroupControl, "AlignmentTargetGroupControl");
            this.AlignmentTargetGroupControl.Name = "AlignmentTargetGroupControl";
            // 
            // AlignToReferencePlaneGroupControl
            // 
            resources.ApplyResources(this.AlignToReferencePlaneGroupControl, "AlignToReferencePlaneGroupControl");
            this.AlignToReferencePlaneGroupControl.Controls.Add(this.AlignToReferencePlaneCheckEdit);
            this.AlignToReferencePlaneGroupControl.Controls.Add(this.AlignToReferencePlaneLookUpEdit);
            this.AlignToReferencePlaneGroupControl.Name = "AlignToReferencePlaneGroupControl";
            // 
            // AlignToReferencePlaneCheckEdit
            // 
            resources.ApplyResources(this.AlignToReferencePlaneCheckEdit, "AlignToReferencePlaneCheckEdit");
            this.AlignToReferencePlaneCheckEdit.Name = "AlignToReferencePlaneCheckEdit";
            this.AlignToReferencePlaneCheckEdit.Properties.AutoWidth = true;
            this.AlignToReferencePlaneCheckEdit.Properties.Caption = resources.GetString("AlignToReferencePlaneCheckEdit.Properties.Caption");
            this.AlignToReferencePlaneCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            this.AlignToReferencePlaneCheckEdit.Properties.RadioGroupIndex = 1;
            this.AlignToReferencePlaneCheckEdit.TabStop = false;
            this.AlignToReferencePlaneCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // AlignToReferencePlaneLookUpEdit
            // 
            resources.ApplyResources(this.AlignToReferencePlaneLookUpEdit, "AlignToReferencePlaneLookUpEdit");
            this.AlignToReferencePlaneLookUpEdit.Name = "AlignToReferencePlaneLookUpEdit";
            this.AlignToReferencePlaneLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("AlignToReferencePlaneLookUpEdit.Properties.Buttons"))
            });
            this.AlignToReferencePlaneLookUpEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // AlignToEdgeCheckEdit
            // 
            resources.ApplyResources(this.AlignToEdgeCheckEdit, "AlignToEdgeCheckEdit");
            this.AlignToEdgeCheckEdit.Name = "AlignToEdgeCheckEdit";
            this.AlignToEdgeCheckEdit.Properties.AutoWidth = true;
            this.AlignToEdgeCheckEdit.Properties.Caption = resources.GetString("AlignToEdgeCheckEdit.Properties.Caption");
            this.AlignToEdgeCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            this.AlignToEdgeCheckEdit.Properties.RadioGroupIndex = 1;
            this.AlignToEdgeCheckEdit.TabStop = false;
            this.AlignToEdgeCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // AlignToRunCheckEdit
            // 
            resources.ApplyResources(this.AlignToRunCheckEdit, "AlignToRunCheckEdit");
            this.AlignToRunCheckEdit.Name = "AlignToRunCheckEdit";
            this.AlignToRunCheckEdit.Properties.AutoWidth = true;
            this.AlignToRunCheckEdit.Properties.Caption = resources.GetString("AlignToRunCheckEdit.Properties.Caption");
            this.AlignToRunCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            this.AlignToRunCheckEdit.Properties.RadioGroupIndex = 1;
            this.AlignToRunCheckEdit.TabStop = false;
            this.AlignToRunCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // AlignmentTypeGroupControl
            // 
            this.AlignmentTypeGroupControl.Controls.Add(this.AlignToTopCheckEdit);
            this.AlignmentTypeGroupControl.Controls.Add(this.AlignToBottomCheckEdit);
            resources.ApplyResources(this.AlignmentTypeGroupControl, "AlignmentTypeGroupControl");
            this.AlignmentTypeGroupControl.Name = "AlignmentTypeGroupControl";
            // 
            // AlignToTopCheckEdit
            // 
            resources.ApplyResources(this.AlignToTopCheckEdit, "AlignToTopCheckEdit");
            this.AlignToTopCheckEdit.Name = "AlignToTopCheckEdit";
            this.AlignToTopCheckEdit.Properties.AutoWidth = true;
            this.AlignToTopCheckEdit.Properties.Caption = resources.GetString("AlignToTopCheckEdit.Properties.Caption");
            this.AlignToTopCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            // 
            // AlignToBottomCheckEdit
            // 
            resources.ApplyResources(this.AlignToBottomCheckEdit, "AlignToBottomCheckEdit");
            this.AlignToBottomCheckEdit.Name = "AlignToBottomCheckEdit";
            this.AlignToBottomCheckEdit.Properties.AutoWidth = true;
            this.AlignToBottomCheckEdit.Properties.Caption = resources.GetString("AlignToBottomCheckEdit.Properties.Caption");
            this.AlignToBottomCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ExportToFileButton.Visible = false;
            this.ConfigurationFormAction.ImportFromFileButton.Visible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.LogoVisible = false;
            // 
            // AlignmentSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ElevationAlignmentGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlignmentSettingsDialog";
            ((ISupportInitialize)(this.ElevationAlignmentGroupControl)).EndInit();
            this.ElevationAlignmentGroupControl.ResumeLayout(false);
            this.ElevationAlignmentGroupControl.PerformLayout();
            ((ISupportInitialize)(this.UseInsulationCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignmentTargetGroupControl)).EndInit();
            this.AlignmentTargetGroupControl.ResumeLayout(false);
            this.AlignmentTargetGroupControl.PerformLayout();
            ((ISupportInitialize)(this.AlignToReferencePlaneGroupControl)).EndInit();
            this.AlignToReferencePlaneGroupControl.ResumeLayout(false);
            this.AlignToReferencePlaneGroupControl.PerformLayout();
            ((ISupportInitialize)(this.AlignToReferencePlaneCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignToReferencePlaneLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignToEdgeCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignToRunCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignmentTypeGroupControl)).EndInit();
            this.AlignmentTypeGroupControl.ResumeLayout(false);
            this.AlignmentTypeGroupControl.PerformLayout();
            ((ISupportInitialize)(this.AlignToTopCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AlignToBottomCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
