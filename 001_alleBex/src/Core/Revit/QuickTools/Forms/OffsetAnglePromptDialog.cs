/*
 * Shows a modal prompt for an offset angle, entered in the active document's angle units and
 * seeded from the offset configuration loaded from that document. The static entry point builds
 * the dialog, shows it and, on a Yes result, reads the edited value back, writes it into the
 * configuration and stores the configuration in the document. A validator rule checks the angle as
 * it is edited. The Edit Angles button opens a second dialog over the same configuration object,
 * and the Continuous check box is copied into a static property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using alleBex.Core.Extensions;
using alleBex.Core.Revit.Configuration.Offset;

namespace alleBex.Core.Revit.QuickTools.Forms
{
    internal sealed class OffsetAnglePromptDialog : ValidatableForm
    {
        #region Constructors

        /// <summary>
        /// Private, so instances are created only through TryPromptOffsetAngle, which supplies the
        /// loaded configuration.
        /// </summary>
        private OffsetAnglePromptDialog(OffsetConfigurationData ifOffsetConfig)
        {
            InitializeComponent();
            OffsetConfig = ifOffsetConfig;
            this.SetHelpTopic(new OffsetAngleCommand().CommandName);
            EditAnglesButton.SetHelpTopic(OffsetAnglesConfigurationDialog.HelpTopic);
            ContinuousCheckEdit.CheckedChanged += OnContinuousCheckEditCheckedChanged;
            ControlExtensions.SetUnitMask(OffsetAngleTextEdit.Properties,
                                                DocumentProvider.ActiveDocument,
                                                SpecTypeId.Angle);
            OffsetAngleTextEdit.EditValue = OffsetConfig.OffsetAngle;
            // The rule is marked Critical, and its messages go to the shared status label.
            Validator.CreateEditValidator<TextEdit>(OffsetAngleTextEdit, LabelRegistry.StatusLabel)
                              .AddRule(OffsetAngleValidationFormat, ErrorType.Critical);
        }

        #endregion Constructors

        public static bool TryPromptOffsetAngle(IWin32Window ifOwnerWindow,
                                                ExternalCommandBase ifCommand,
                                                out double ofOffsetAngle)
        {
            OffsetConfigurationData offsetConfig =
                RevitConfigurationExtensions.LoadConfiguration<OffsetConfigurationData>(DocumentProvider.ActiveDocument);
            OffsetAnglePromptDialog offsetAnglePromptDialog = new OffsetAnglePromptDialog(offsetConfig);

            try
            {
                ControlExtensions.InitializeForm(offsetAnglePromptDialog,
                                                 ifCommand,
                                                 true);

                // Any result other than Yes, such as Cancel or closing the window, yields NaN and
                // returns false without storing the configuration.
                if (DialogResult.Yes != offsetAnglePromptDialog.ShowDialog(ifOwnerWindow))
                {
                    ofOffsetAngle = double.NaN;

                    return false;
                }

                ofOffsetAngle = (double)offsetAnglePromptDialog
                                        .OffsetAngleTextEdit
                                        .EditValue;

                // The angle is written back so the next prompt opens with it as the default.
                offsetConfig.OffsetAngle = ofOffsetAngle;
                RevitConfigurationExtensions.StoreInDocument(DocumentProvider.ActiveDocument,
                                                             offsetConfig);

                return true;
            }
            finally
            {
                // Runs on every path, including when showing the dialog or storing the
                // configuration throws.
                offsetAnglePromptDialog?.Dispose();
            }
        }

        #region Private Methods

        private void OnContinuousCheckEditCheckedChanged(object sender, EventArgs e)
        {
            // Static, so the last choice stays readable after this dialog is disposed and carries
            // over between prompts.
            ContinuousPlacement = ContinuousCheckEdit.Checked;
        }

        /// <summary>
        /// A null EditValue is passed on as NaN, so ValidateAngle judges an empty box instead of
        /// the cast failing. The label text is passed along with the value.
        /// </summary>
        private string OffsetAngleValidationFormat(TextEdit textEdit) =>
            OffsetConfigurationData.ValidateAngle(textEdit.EditValue == null ? double.NaN : (double)textEdit.EditValue,
                                                  AngleLabel.Text);

        private void OnEditAnglesButtonClick(object sender, EventArgs e)
        {
            // The configuration is stored as soon as the angle editor reports success, even if
            // this prompt is later cancelled.
            if (OffsetAnglesConfigurationDialog.TryEditAngles(this,
                                                                         OffsetConfig))
            {
                RevitConfigurationExtensions.StoreInDocument(DocumentProvider.ActiveDocument,
                                                             OffsetConfig);
            }
        }

        protected override void Dispose(bool ifDisposing)
        {
            if (ifDisposing)
            {
                // Releases the designer container before the base form disposes itself.
                components?.Dispose();
            }

            base.Dispose(ifDisposing);
        }

        #endregion Private Methods

        #region Private Fields

        private IContainer components = null;
        private TextEdit OffsetAngleTextEdit;
        private LabelControl AngleLabel;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private SimpleButton EditAnglesButton;
        private CheckEdit ContinuousCheckEdit;

        #endregion Private Fields

        #region Properties

        public static bool ContinuousPlacement { get; private set; }

        private OffsetConfigurationData OffsetConfig { get; }

        #endregion Properties

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OffsetAnglePromptDialog));

            OffsetAngleTextEdit = new DevExpress.XtraEditors.TextEdit();
            AngleLabel = new DevExpress.XtraEditors.LabelControl();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            EditAnglesButton = new DevExpress.XtraEditors.SimpleButton();
            ContinuousCheckEdit = new DevExpress.XtraEditors.CheckEdit();

            ((System.ComponentModel.ISupportInitialize)(OffsetAngleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContinuousCheckEdit.Properties)).BeginInit();
            SuspendLayout();

            resources.ApplyResources(OffsetAngleTextEdit, "OffsetAngleTextEdit");
            OffsetAngleTextEdit.Name = "OffsetAngleTextEdit";

            resources.ApplyResources(AngleLabel, "AngleLabel");
            AngleLabel.Name = "AngleLabel";

            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ExportToFileButton.Visible = false;
            ConfigurationFormAction.ImportFromFileButton.Visible = false;
            ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.OKButtonVisible = true;

            resources.ApplyResources(EditAnglesButton, "EditAnglesButton");
            EditAnglesButton.Name = "EditAnglesButton";
            EditAnglesButton.Click += OnEditAnglesButtonClick;

            resources.ApplyResources(ContinuousCheckEdit, "ContinuousCheckEdit");
            ContinuousCheckEdit.Name = "ContinuousCheckEdit";
            ContinuousCheckEdit.Properties.AutoWidth = true;
            ContinuousCheckEdit.Properties.Caption = resources.GetString("ContinuousCheckEdit.Properties.Caption");

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ContinuousCheckEdit);
            Controls.Add(EditAnglesButton);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(AngleLabel);
            Controls.Add(OffsetAngleTextEdit);
            Name = "OffsetAnglePromptDialog";

            ((System.ComponentModel.ISupportInitialize)(OffsetAngleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ContinuousCheckEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
