/*
 * Dialog for editing the predictive spool limits: maximum length, width and height, a weight
 * limit, and whether full-length parts are spooled. The constructor builds the controls, gives the
 * three dimension edits the active document's length format and attaches validators to them. It
 * also hooks a warning message that is shown when the form loads. The Configuration property
 * converts between the edits and a PredictiveSpoolConfigurationData. Its getter parses the text
 * through the active document's length units, and its setter formats values back through the same
 * units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed class PredictiveSpoolConfiguration :
        ValidatableForm, IConfigurationProvider<PredictiveSpoolConfigurationData>, ICommandInfo
    {
        public PredictiveSpoolConfiguration()
        {
            // This must run first because every control used below is created here, and the edits
            // would be null before it.
            InitializeComponent();

            // Formatting the three edits with the same unit category that Configuration later
            // parses and formats with keeps what is shown consistent with what is stored.
            SequenceIterators.ForEach(new[] { LengthTextEdit, WidthTextEdit, HeightTextEdit },
                textBox => ControlExtensions.ApplyUnitFormat(textBox.Properties, DocumentProvider.ActiveDocument, UnitCategory.Length));

            // The notice appears when the form loads rather than when it is constructed.
            Load += ShowDeprecationNotice;

            // Each validator ties an edit to its label.
            Validator.CreateEditValidator(LengthTextEdit, LengthLabelControl);
            Validator.CreateEditValidator(WidthTextEdit, WidthLabelControl);
            Validator.CreateEditValidator(HeightTextEdit, HeightLabelControl);
        }

        /// <summary>
        /// Each of these three properties creates a new command instance just to read one value.
        /// </summary>
        public string Title => new PredictiveSpoolCommand().CommandName;
        public Stream IconResource => new PredictiveSpoolCommand().IconResource;
        public string HelpLink => new PredictiveSpoolCommand().HelpUrl;

        public PredictiveSpoolConfigurationData Configuration
        {
            get
            {
                // Every read builds a fresh object, so editing the returned data does not change
                // the form.
                var danglerConfiguration = new PredictiveSpoolConfigurationData();

                // Each length is parsed against whichever document is active at the moment the
                // getter runs.
                danglerConfiguration.MaxLength = RevitExtensions2
                    .ParseLength(LengthTextEdit.Text, DocumentProvider.ActiveDocument, UnitCategory.Length);

                danglerConfiguration.MaxWidth = RevitExtensions2
                    .ParseLength(WidthTextEdit.Text, DocumentProvider.ActiveDocument, UnitCategory.Length);

                danglerConfiguration.MaxHeight = RevitExtensions2
                    .ParseLength(HeightTextEdit.Text, DocumentProvider.ActiveDocument, UnitCategory.Length);

                // The spin edit holds a decimal, and the configuration stores a whole number.
                danglerConfiguration.MaxWeight = (int)WeightLimitSpinEdit.Value;
                danglerConfiguration.SpoolFullLengthParts = SpoolFullLengthPartsCheckEdit.Checked;

                return danglerConfiguration;
            }

            set
            {
                // The setter mirrors the getter, writing each stored length back as text in the
                // active document's units.
                LengthTextEdit.Text = RevitExtensions2
                    .FormatLength(value.MaxLength, DocumentProvider.ActiveDocument, UnitCategory.Length, false);

                WidthTextEdit.Text = RevitExtensions2
                    .FormatLength(value.MaxWidth, DocumentProvider.ActiveDocument, UnitCategory.Length, false);

                HeightTextEdit.Text = RevitExtensions2
                    .FormatLength(value.MaxHeight, DocumentProvider.ActiveDocument, UnitCategory.Length, false);

                // The cast to decimal cannot overflow, since MaxWeight is a whole number.
                WeightLimitSpinEdit.Value = (decimal)value.MaxWeight;
                SpoolFullLengthPartsCheckEdit.Checked = value.SpoolFullLengthParts;
            }
        }

        /// <summary>
        /// Shows a suppressible warning whose message is the deprecation label's text, and passes
        /// the command name both as the title and in a later argument.
        /// </summary>
        private void ShowDeprecationNotice(object sender, EventArgs e)
        {
            MessageDialogs.ShowSuppressibleMessage(this, new PredictiveSpoolCommand().CommandName, DeprecationNoticeLabelControl.Text,
                new PredictiveSpoolCommand().CommandName, null, null, false, MessageDialogs.DialogIcon.Warning);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl DimensionsGroupControl;
        private DevExpress.XtraEditors.TextEdit HeightTextEdit;
        private DevExpress.XtraEditors.TextEdit WidthTextEdit;
        private DevExpress.XtraEditors.TextEdit LengthTextEdit;
        private DevExpress.XtraEditors.LabelControl HeightLabelControl;
        private DevExpress.XtraEditors.LabelControl WidthLabelControl;
        private DevExpress.XtraEditors.LabelControl LengthLabelControl;
        private DevExpress.XtraEditors.LabelControl WeightLimitLabelControl;
        private DevExpress.XtraEditors.SpinEdit WeightLimitSpinEdit;
        private DevExpress.XtraEditors.CheckEdit SpoolFullLengthPartsCheckEdit;
        private DevExpress.XtraEditors.LabelControl DeprecationNoticeLabelControl;

        #region InitializeComponent

        /// <summary>
        /// Sets every control's properties from the form's resources and adds the controls to the
        /// form and the dimensions group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PredictiveSpoolConfiguration));
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.DimensionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.HeightTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WidthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.HeightLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WidthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LengthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WeightLimitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.WeightLimitSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.SpoolFullLengthPartsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DeprecationNoticeLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsGroupControl)).BeginInit();
            this.DimensionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightLimitSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolFullLengthPartsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // DimensionsGroupControl
            // 
            this.DimensionsGroupControl.Controls.Add(this.HeightTextEdit);
            this.DimensionsGroupControl.Controls.Add(this.WidthTextEdit);
            this.DimensionsGroupControl.Controls.Add(this.LengthTextEdit);
            this.DimensionsGroupControl.Controls.Add(this.HeightLabelControl);
            this.DimensionsGroupControl.Controls.Add(this.WidthLabelControl);
            this.DimensionsGroupControl.Controls.Add(this.LengthLabelControl);
            resources.ApplyResources(this.DimensionsGroupControl, "DimensionsGroupControl");
            this.DimensionsGroupControl.Name = "DimensionsGroupControl";
            // 
            // HeightTextEdit
            // 
            resources.ApplyResources(this.HeightTextEdit, "HeightTextEdit");
            this.HeightTextEdit.Name = "HeightTextEdit";
            // 
            // WidthTextEdit
            // 
            resources.ApplyResources(this.WidthTextEdit, "WidthTextEdit");
            this.WidthTextEdit.Name = "WidthTextEdit";
            // 
            // LengthTextEdit
            // 
            resources.ApplyResources(this.LengthTextEdit, "LengthTextEdit");
            this.LengthTextEdit.Name = "LengthTextEdit";
            // 
            // HeightLabelControl
            // 
            resources.ApplyResources(this.HeightLabelControl, "HeightLabelControl");
            this.HeightLabelControl.Name = "HeightLabelControl";
            // 
            // WidthLabelControl
            // 
            resources.ApplyResources(this.WidthLabelControl, "WidthLabelControl");
            this.WidthLabelControl.Name = "WidthLabelControl";
            // 
            // LengthLabelControl
            // 
            resources.ApplyResources(this.LengthLabelControl, "LengthLabelControl");
            this.LengthLabelControl.Name = "LengthLabelControl";
            // 
            // WeightLimitLabelControl
            // 
            resources.ApplyResources(this.WeightLimitLabelControl, "WeightLimitLabelControl");
            this.WeightLimitLabelControl.Name = "WeightLimitLabelControl";
            // 
            // WeightLimitSpinEdit
            // 
            resources.ApplyResources(this.WeightLimitSpinEdit, "WeightLimitSpinEdit");
            this.WeightLimitSpinEdit.Name = "WeightLimitSpinEdit";
            this.WeightLimitSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("WeightLimitSpinEdit.Properties.Buttons"))))});
            this.WeightLimitSpinEdit.Properties.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            -2147418112});
            // 
            // SpoolFullLengthPartsCheckEdit
            // 
            resources.ApplyResources(this.SpoolFullLengthPartsCheckEdit, "SpoolFullLengthPartsCheckEdit");
            this.SpoolFullLengthPartsCheckEdit.Name = "SpoolFullLengthPartsCheckEdit";
            this.SpoolFullLengthPartsCheckEdit.Properties.AutoHeight = false;
            this.SpoolFullLengthPartsCheckEdit.Properties.Caption = resources.GetString("SpoolFullLengthPartsCheckEdit.Properties.Caption");
            // 
            // DeprecationNoticeLabelControl
            // 
            this.DeprecationNoticeLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("DeprecationNoticeLabelControl.Appearance.FontStyleDelta")));
            this.DeprecationNoticeLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DeprecationNoticeLabelControl.Appearance.Options.UseFont = true;
            this.DeprecationNoticeLabelControl.Appearance.Options.UseForeColor = true;
            this.DeprecationNoticeLabelControl.Appearance.Options.UseTextOptions = true;
            this.DeprecationNoticeLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.DeprecationNoticeLabelControl, "DeprecationNoticeLabelControl");
            this.DeprecationNoticeLabelControl.Name = "DeprecationNoticeLabelControl";
            // 
            // PredictiveSpoolConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.DeprecationNoticeLabelControl);
            this.Controls.Add(this.SpoolFullLengthPartsCheckEdit);
            this.Controls.Add(this.WeightLimitSpinEdit);
            this.Controls.Add(this.WeightLimitLabelControl);
            this.Controls.Add(this.DimensionsGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PredictiveSpoolConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsGroupControl)).EndInit();
            this.DimensionsGroupControl.ResumeLayout(false);
            this.DimensionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightLimitSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpoolFullLengthPartsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base cleanup runs in every case, whether or not components was disposed above.
            base.Dispose(disposing);
        }

        #endregion
    }
}
