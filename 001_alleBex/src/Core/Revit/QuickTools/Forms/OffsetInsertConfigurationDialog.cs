/*
 * Edits an offset configuration in a DevExpress WinForms dialog that also reports the command's
 * title, help link and icon. The Configuration property converts between an
 * OffsetConfigurationData object and the editors in both directions. The angle list has no editor
 * of its own and is kept in EditAnglesButton.Tag, which the getter, the setter and the angle
 * button's click handler all read or write. The editors are only created in InitializeComponent,
 * so that method must run before Configuration is read or assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;
using alleBex.Extensions;
using alleBex.Core.Revit.Library.Revit_Classes;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Extensions;
using alleBex.Core.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.QuickTools.QuicktoolsStartup;
using alleBex.Tools;
using alleBex.Core.Revit.Functions;
using alleBex.Core.Revit.Settings.Views.Architecture;
using alleBex.Core.Revit.Settings.Views.Architecture.Base;
using alleBex.Core.Revit.Settings.Views.MEP.Base;
using alleBex.Tools.Extensions;
using alleBex.Tools.Forms;
using alleBex.RevitBuilder;
using alleBex.Core.Revit.QuickTools;
using UI.Misc;

namespace alleBex.Core.Revit.QuickTools.Forms
{
    internal sealed partial class OffsetInsertConfigurationDialog : ValidatableForm, IConfigurationProvider<OffsetConfigurationData>, ICommandInfo
    {
        #region Properties
        /// <summary>
        /// Get-only auto property, so it can only be assigned during construction.
        /// </summary>
        private bool IsSectionView { get; }

        /// <summary>
        /// The selection feature flags come from the resource table as an integer and are cast to
        /// the enum, so they are fixed at run time.
        /// </summary>
        protected override SelectionConfigurationFeatures? SelectionFeatures => (SelectionConfigurationFeatures)ResourceData.ReadInt32(33752);

        public OffsetConfigurationData Configuration
        {
            get
            {
                // Each read builds a new object from the current editor state, so changing the
                // returned object does not change the dialog.
                var value = new OffsetConfigurationData();
                // These casts unbox EditValue, so each radio group and lookup must hold a value of
                // exactly that enum type when this getter runs.
                value.Type = (OffsetTypes)OffsetTypeRadioGroup.EditValue;
                value.VerticalOffsetEnabled = VerticalOffsetCheckEdit.Checked;
                value.VerticalOffsetDirection = (OffsetVerticalDirections)VerticalOffsetDirectionLookUpEdit.EditValue;
                value.VerticalOffset = Convert.ToDouble(VerticalOffsetTextEdit.EditValue);
                value.TargetElevationEnabled = TargetElevationCheckEdit.Checked;
                value.TargetElevation = (OffsetTargetElevations)TargetElevationLookUpEdit.EditValue;
                value.CustomTargetElevation = Convert.ToDouble(TargetElevationTextEdit.EditValue);
                value.HorizontalOffsetValue = Convert.ToDouble(HorizontalOffsetTextEdit.EditValue);
                value.HorizontalOffsetDirection = (OffsetHorizontalDirections)HorizontalOffsetDirectionLookUpEdit.EditValue;
                value.HorizontalOffsetAngle = Convert.ToDouble(OffsetAngleTextEdit.EditValue);
                value.PlaceInIsolatedView = IsolatedViewCheckEdit.Checked;
                value.ContinousCycle = ContinuousCheckEdit.Checked;
                // The 'as' cast gives null when Tag holds anything other than a double array, so
                // OffsetAngles may be null.
                value.OffsetAngles = EditAnglesButton.Tag as double[];
                return value;
            }
            set
            {
                // Each field is written to the same editor the getter reads it from, so a set
                // followed by a get returns equivalent values.
                OffsetTypeRadioGroup.EditValue = value.Type;
                VerticalOffsetCheckEdit.Checked = value.VerticalOffsetEnabled;
                VerticalOffsetTextEdit.EditValue = value.VerticalOffset;
                VerticalOffsetDirectionLookUpEdit.EditValue = value.VerticalOffsetDirection;
                TargetElevationCheckEdit.Checked = value.TargetElevationEnabled;
                TargetElevationTextEdit.EditValue = value.CustomTargetElevation;
                TargetElevationLookUpEdit.EditValue = value.TargetElevation;
                HorizontalOffsetTextEdit.EditValue = value.HorizontalOffsetValue;
                HorizontalOffsetDirectionLookUpEdit.EditValue = value.HorizontalOffsetDirection;
                OffsetAngleTextEdit.EditValue = value.HorizontalOffsetAngle;
                // The angles are kept on the button's Tag, which gives them a place in the dialog
                // without a visible editor.
                EditAnglesButton.Tag = value.OffsetAngles;
                IsolatedViewCheckEdit.Checked = value.PlaceInIsolatedView;
                ContinuousCheckEdit.Checked = value.ContinousCycle;
            }
        }

        /// <summary>
        /// Each of these three properties creates a new OffsetCommand on every access.
        /// </summary>
        public string Title => new OffsetCommand().CommandName;

        public string HelpLink => new OffsetCommand().ClassName;

        public System.IO.Stream IconResource => new OffsetCommand().IconResource;
        #endregion

        #region Destructor
        /// <summary>
        /// The designer container is disposed only on an explicit Dispose and only if one was
        /// created; base disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetInsertConfigurationDialog));
            this.ContinuousCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HorizontalOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.HorizontalOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.OffsetAngleTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AngleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.VerticalOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.OffsetValuesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.TargetElevationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.VerticalOffsetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TargetElevationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.VerticalOffsetDirectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TargetElevationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.HorizontalOffsetDirectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.OffsetTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OffsetTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.SettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.IsolatedViewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.EditAnglesButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ContinuousCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalOffsetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetAngleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetValuesGroupControl)).BeginInit();
            this.OffsetValuesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetDirectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalOffsetDirectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTypeGroupControl)).BeginInit();
            this.OffsetTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsGroupControl)).BeginInit();
            this.SettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsolatedViewCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ContinuousCheckEdit
            // 
            resources.ApplyResources(this.ContinuousCheckEdit, "ContinuousCheckEdit");
            this.ContinuousCheckEdit.Name = "ContinuousCheckEdit";
            this.ContinuousCheckEdit.Properties.AutoWidth = ResourceData.ReadInt32(33804) != 0;
            this.ContinuousCheckEdit.Properties.Caption = resources.GetString(StringResource.ReadString(162510));
            // 
            // HorizontalOffsetTextEdit
            // 
            resources.ApplyResources(this.HorizontalOffsetTextEdit, "HorizontalOffsetTextEdit");
            this.HorizontalOffsetTextEdit.Name = "HorizontalOffsetTextEdit";
            this.HorizontalOffsetTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // HorizontalOffsetLabelControl
            // 
            resources.ApplyResources(this.HorizontalOffsetLabelControl, "HorizontalOffsetLabelControl");
            this.HorizontalOffsetLabelControl.Name = "HorizontalOffsetLabelControl";
            // 
            // OffsetAngleTextEdit
            // 
            resources.ApplyResources(this.OffsetAngleTextEdit, "OffsetAngleTextEdit");
            this.OffsetAngleTextEdit.Name = "OffsetAngleTextEdit";
            this.OffsetAngleTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // AngleLabelControl
            // 
            resources.ApplyResources(this.AngleLabelControl, "AngleLabelControl");
            this.AngleLabelControl.Name = "AngleLabelControl";
            // 
            // VerticalOffsetTextEdit
            // 
            resources.ApplyResources(this.VerticalOffsetTextEdit, "VerticalOffsetTextEdit");
            this.VerticalOffsetTextEdit.Name = "VerticalOffsetTextEdit";
            this.VerticalOffsetTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = ResourceData.ReadInt32(33808) != 0;
            this.ConfigurationFormAction.CancelButtonVisible = ResourceData.ReadInt32(33812) != 0;
            this.ConfigurationFormAction.LogoVisible = ResourceData.ReadInt32(33816) != 0;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = ResourceData.ReadInt32(33820) != 0;
            this.ConfigurationFormAction.RestoreDefaultButton.Visible = ResourceData.ReadInt32(33824) != 0;
            // 
            // OffsetValuesGroupControl
            // 
            this.OffsetValuesGroupControl.Controls.Add(this.TargetElevationTextEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.VerticalOffsetCheckEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.TargetElevationCheckEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.VerticalOffsetTextEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.HorizontalOffsetLabelControl);
            this.OffsetValuesGroupControl.Controls.Add(this.HorizontalOffsetTextEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.VerticalOffsetDirectionLookUpEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.TargetElevationLookUpEdit);
            this.OffsetValuesGroupControl.Controls.Add(this.HorizontalOffsetDirectionLookUpEdit);
            resources.ApplyResources(this.OffsetValuesGroupControl, "OffsetValuesGroupControl");
            this.OffsetValuesGroupControl.Name = "OffsetValuesGroupControl";
            // 
            // TargetElevationTextEdit
            // 
            resources.ApplyResources(this.TargetElevationTextEdit, "TargetElevationTextEdit");
            this.TargetElevationTextEdit.Name = "TargetElevationTextEdit";
            this.TargetElevationTextEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // VerticalOffsetCheckEdit
            // 
            resources.ApplyResources(this.VerticalOffsetCheckEdit, "VerticalOffsetCheckEdit");
            this.VerticalOffsetCheckEdit.Name = "VerticalOffsetCheckEdit";
            this.VerticalOffsetCheckEdit.Properties.AutoWidth = ResourceData.ReadInt32(33828) != 0;
            this.VerticalOffsetCheckEdit.Properties.Caption = resources.GetString(StringResource.ReadString(164572));
            this.VerticalOffsetCheckEdit.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)ResourceData.ReadInt32(33832);
            this.VerticalOffsetCheckEdit.Properties.RadioGroupIndex = ResourceData.ReadInt32(33836);
            this.VerticalOffsetCheckEdit.TabStop = ResourceData.ReadInt32(33840) != 0;
            this.VerticalOffsetCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // TargetElevationCheckEdit
            // 
            resources.ApplyResources(this.TargetElevationCheckEdit, "TargetElevationCheckEdit");
            this.TargetElevationCheckEdit.Name = "TargetElevationCheckEdit";
            this.TargetElevationCheckEdit.Properties.AutoWidth = ResourceData.ReadInt32(33844) != 0;
            this.TargetElevationCheckEdit.Properties.Caption = resources.GetString(StringResource.ReadString(164706));
            this.TargetElevationCheckEdit.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)ResourceData.ReadInt32(33848);
            this.TargetElevationCheckEdit.Properties.RadioGroupIndex = ResourceData.ReadInt32(33852);
            this.TargetElevationCheckEdit.TabStop = ResourceData.ReadInt32(33856) != 0;
            this.TargetElevationCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // VerticalOffsetDirectionLookUpEdit
            // 
            resources.ApplyResources(this.VerticalOffsetDirectionLookUpEdit, "VerticalOffsetDirectionLookUpEdit");
            this.VerticalOffsetDirectionLookUpEdit.Name = "VerticalOffsetDirectionLookUpEdit";
            this.VerticalOffsetDirectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResource.ReadString(164860)))))});
            this.VerticalOffsetDirectionLookUpEdit.Properties.NullText = resources.GetString(StringResource.ReadString(164965));
            this.VerticalOffsetDirectionLookUpEdit.Properties.ShowHeader = ResourceData.ReadInt32(33868) != 0;
            // 
            // TargetElevationLookUpEdit
            // 
            resources.ApplyResources(this.TargetElevationLookUpEdit, "TargetElevationLookUpEdit");
            this.TargetElevationLookUpEdit.Name = "TargetElevationLookUpEdit";
            this.TargetElevationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResource.ReadString(165123)))))});
            this.TargetElevationLookUpEdit.Properties.NullText = resources.GetString(StringResource.ReadString(165212));
            this.TargetElevationLookUpEdit.Properties.ShowHeader = ResourceData.ReadInt32(33880) != 0;
            // 
            // HorizontalOffsetDirectionLookUpEdit
            // 
            resources.ApplyResources(this.HorizontalOffsetDirectionLookUpEdit, "HorizontalOffsetDirectionLookUpEdit");
            this.HorizontalOffsetDirectionLookUpEdit.Name = "HorizontalOffsetDirectionLookUpEdit";
            this.HorizontalOffsetDirectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResource.ReadString(165374)))))});
            this.HorizontalOffsetDirectionLookUpEdit.Properties.NullText = resources.GetString(StringResource.ReadString(165483));
            this.HorizontalOffsetDirectionLookUpEdit.Properties.ShowHeader = ResourceData.ReadInt32(33892) != 0;
            // 
            // OffsetTypeGroupControl
            // 
            this.OffsetTypeGroupControl.Controls.Add(this.OffsetTypeRadioGroup);
            resources.ApplyResources(this.OffsetTypeGroupControl, "OffsetTypeGroupControl");
            this.OffsetTypeGroupControl.Name = "OffsetTypeGroupControl";
            // 
            // OffsetTypeRadioGroup
            // 
            resources.ApplyResources(this.OffsetTypeRadioGroup, "OffsetTypeRadioGroup");
            this.OffsetTypeRadioGroup.Name = "OffsetTypeRadioGroup";
            this.OffsetTypeRadioGroup.Properties.Columns = ResourceData.ReadInt32(33896);
            this.OffsetTypeRadioGroup.Properties.ItemsLayout = (DevExpress.XtraEditors.RadioGroupItemsLayout)ResourceData.ReadInt32(33900);
            this.OffsetTypeRadioGroup.Properties.ItemVertAlignment = (DevExpress.XtraEditors.RadioItemVertAlignment)ResourceData.ReadInt32(33904);
            // 
            // SettingsGroupControl
            // 
            this.SettingsGroupControl.Controls.Add(this.IsolatedViewCheckEdit);
            this.SettingsGroupControl.Controls.Add(this.EditAnglesButton);
            this.SettingsGroupControl.Controls.Add(this.AngleLabelControl);
            this.SettingsGroupControl.Controls.Add(this.ContinuousCheckEdit);
            this.SettingsGroupControl.Controls.Add(this.OffsetAngleTextEdit);
            resources.ApplyResources(this.SettingsGroupControl, "SettingsGroupControl");
            this.SettingsGroupControl.Name = "SettingsGroupControl";
            // 
            // IsolatedViewCheckEdit
            // 
            resources.ApplyResources(this.IsolatedViewCheckEdit, "IsolatedViewCheckEdit");
            this.IsolatedViewCheckEdit.Name = "IsolatedViewCheckEdit";
            this.IsolatedViewCheckEdit.Properties.AutoWidth = ResourceData.ReadInt32(33908) != 0;
            this.IsolatedViewCheckEdit.Properties.Caption = resources.GetString(StringResource.ReadString(165764));
            // 
            // EditAnglesButton
            // 
            resources.ApplyResources(this.EditAnglesButton, "EditAnglesButton");
            this.EditAnglesButton.Name = "EditAnglesButton";
            this.EditAnglesButton.Click += new System.EventHandler(this.EditAnglesButton_Click);
            // 
            // OffsetInsertConfigurationDialog
            // 
            resources.ApplyResources(this, StringResource.ReadString(19275));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceData.ReadInt32(33912);
            this.Controls.Add(this.SettingsGroupControl);
            this.Controls.Add(this.OffsetTypeGroupControl);
            this.Controls.Add(this.OffsetValuesGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ResourceData.ReadInt32(33916);
            this.Name = "OffsetInsertConfigurationDialog";
            ((System.ComponentModel.ISupportInitialize)(this.ContinuousCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalOffsetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetAngleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetValuesGroupControl)).EndInit();
            this.OffsetValuesGroupControl.ResumeLayout(false);
            this.OffsetValuesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalOffsetDirectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetElevationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalOffsetDirectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTypeGroupControl)).EndInit();
            this.OffsetTypeGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsGroupControl)).EndInit();
            this.SettingsGroupControl.ResumeLayout(false);
            this.SettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsolatedViewCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds designer-created components and is released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit ContinuousCheckEdit;
        private DevExpress.XtraEditors.TextEdit HorizontalOffsetTextEdit;
        private DevExpress.XtraEditors.LabelControl HorizontalOffsetLabelControl;
        private DevExpress.XtraEditors.TextEdit OffsetAngleTextEdit;
        private DevExpress.XtraEditors.LabelControl AngleLabelControl;
        private DevExpress.XtraEditors.TextEdit VerticalOffsetTextEdit;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl OffsetValuesGroupControl;
        private DevExpress.XtraEditors.TextEdit TargetElevationTextEdit;
        private DevExpress.XtraEditors.CheckEdit VerticalOffsetCheckEdit;
        private DevExpress.XtraEditors.CheckEdit TargetElevationCheckEdit;
        private DevExpress.XtraEditors.GroupControl OffsetTypeGroupControl;
        private DevExpress.XtraEditors.GroupControl SettingsGroupControl;
        private DevExpress.XtraEditors.SimpleButton EditAnglesButton;
        private DevExpress.XtraEditors.CheckEdit IsolatedViewCheckEdit;
        private DevExpress.XtraEditors.RadioGroup OffsetTypeRadioGroup;
        private DevExpress.XtraEditors.LookUpEdit VerticalOffsetDirectionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit TargetElevationLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit HorizontalOffsetDirectionLookUpEdit;

        #endregion

        #region EventHandlers
        /// <summary>
        /// Passes a snapshot of the current configuration to the angle editor and copies the edited
        /// angles back into Tag only when TryEditAngles returns true. A cancelled edit therefore
        /// leaves the stored angles unchanged.
        /// </summary>
        private void EditAnglesButton_Click(object sender, EventArgs e)
        {
            var dialog = Configuration;
            if (OffsetAnglesConfigurationDialog.TryEditAngles(this, dialog))
            {
                EditAnglesButton.Tag = dialog.OffsetAngles;
            }
        }

        /// <summary>
        /// Sends a checkbox toggle through the same handler as an offset-type change, so both take
        /// the same path.
        /// </summary>
        private void OffsetCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            OffsetTypeRadioGroup_SelectedIndexChanged(OffsetTypeRadioGroup, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Formats a text editor's number for display, with the angle label's text as the second
        /// argument. If the editor is empty it uses a default read from the resource table instead
        /// of converting null.
        /// </summary>
        private string GetDisplayValue(DevExpress.XtraEditors.TextEdit textEdit)
        {
            return OffsetConfigurationData.FormatDisplayValue(
                textEdit.EditValue == null ? ResourceData.ReadDouble(33936) : Convert.ToDouble(textEdit.EditValue),
                AngleLabelControl.Text);
        }
    }
}
