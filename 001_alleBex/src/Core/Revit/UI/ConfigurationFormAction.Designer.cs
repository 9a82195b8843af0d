using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

using DevExpress.Utils.Layout;

using alleBex.Core.Properties;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Data;

namespace alleBex.Core.Revit.UI
{
    // The namespace alleBex.Core.Revit.Resources would otherwise hide the Resources of the using above.
    using Resources = alleBex.Core.Properties.Resources;

    internal sealed class ConfigurationFormAction : XtraUserControl
    {
        private const string ButtonVisibilityCategory = "Button Visibility";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl ControlPanelControl;
        private DevExpress.XtraEditors.SimpleButton ExportImportButton;
        internal DevExpress.XtraEditors.SimpleButton ApplyButton;
        internal DevExpress.XtraEditors.SimpleButton OKButton;
        internal DevExpress.XtraEditors.SimpleButton Cancel_Button;
        private DevExpress.Utils.FlyoutPanel ExportImportFlyoutPanel;
        private DevExpress.Utils.FlyoutPanelControl ExportImportFlyoutPanelControl;
        internal DevExpress.XtraEditors.SimpleButton RestoreDefaultButton;
        internal DevExpress.XtraEditors.SimpleButton ImportFromFileButton;
        internal DevExpress.XtraEditors.SimpleButton ExportToFileButton;
        internal DevExpress.XtraEditors.SimpleButton SaveAsDefaultButton;
        private LogoGraphic LogoGraphic;
        private DevExpress.XtraEditors.SimpleButton TakeOwnershipButton;
        private DevExpress.XtraEditors.LabelControl OwnershipLabel;

        public ConfigurationFormAction()
        {
            InitializeComponent();
        }

        public ConfigurationDataBase Data { get; private set; }

        [Category(ButtonVisibilityCategory)]
        [Description("Specifies if the 'OK' button is visible.")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool OKButtonVisible
        {
            get { return OKButton.Visible; }
            set { OKButton.Visible = value; }
        }

        [Browsable(true)]
        [DefaultValue("OK")]
        [Category(ButtonVisibilityCategory)]
        [Description("Specifies the 'OK' button text.")]
        [Localizable(true)]
        public string OKButtonText
        {
            get { return OKButton.Text; }
            set { OKButton.Text = value; }
        }

        [DefaultValue(true)]
        [Category(ButtonVisibilityCategory)]
        [Browsable(true)]
        [Description("Specifies if the 'Cancel' button is visible.")]
        public bool CancelButtonVisible
        {
            get { return Cancel_Button.Visible; }
            set { Cancel_Button.Visible = value; }
        }

        [Browsable(true)]
        [DefaultValue("Cancel")]
        [Description("Specifies the 'Cancel' button text.")]
        [Category(ButtonVisibilityCategory)]
        [Localizable(true)]
        public string CancelButtonText
        {
            get { return Cancel_Button.Text; }
            set { Cancel_Button.Text = value; }
        }

        [Category(ButtonVisibilityCategory)]
        [Description("Specifies if the 'Apply' button is visible.")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ApplyButtonVisible
        {
            get { return ApplyButton.Visible; }
            set { ApplyButton.Visible = value; }
        }

        [Localizable(true)]
        [Category(ButtonVisibilityCategory)]
        [Description("Specifies the 'Apply' button text.")]
        [DefaultValue("Apply")]
        [Browsable(true)]
        public string ApplyButtonText { get { return ApplyButton.Text; } set { ApplyButton.Text = value; } }

        [Description("Specifies if the 'Export/Import' button is visible. Actual visibility may be overridden at runtime")]
        [Category(ButtonVisibilityCategory)]
        [Browsable(true)]
        public bool ExportImportVisible
        {
            get { return ExportImportButton.Visible; }
            set { ExportImportButton.Visible = value; }
        }

        [Category(ButtonVisibilityCategory)]
        [Description("Specifies if the 'Take Ownership' fields are visible in the designer. Actual visibility is determined at runtime.")]
        [Browsable(true)]
        public bool TakeOwnershipVisible
        {
            get { return TakeOwnershipButton.Visible; }
            set
            {
                TakeOwnershipButton.Visible = value;
                OwnershipLabel.Visible = value;
            }
        }

        [Browsable(true)]
        [Description("Specifies if the logo is visible.")]
        [Category(ButtonVisibilityCategory)]
        public bool LogoVisible
        {
            get { return LogoGraphic.Visible; }
            set { LogoGraphic.Visible = value; }
        }

        [Browsable(true)]
        [Category(ButtonVisibilityCategory)]
        [Description("Specifies if the leftmost visible button consumes all available space to its left.")]
        public bool SpringLeftmostButton { get; set; } = false;

        [Browsable(true)]
        [Category(ButtonVisibilityCategory)]
        [Description("Specifies if the 'Save as default' button is visible.")]
        public bool ShowSaveButton
        {
            get { return SaveAsDefaultButton.Visible; }
            set { SaveAsDefaultButton.Visible = value; }
        }

        public void SetupDialogButtons()
        {
            new ConfigurationFormHandler<RevitConfigurationData>((ValidatableForm)FindForm(), OKButton, Cancel_Button);
            ApplyButton.Click += ApplyButton_Click;
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (TryTakeOwnership())
            {
                var form = FindForm() as ValidatableForm;
                form?.Apply();
            }
        }

        public void SetApplyAction(System.Action applyAction)
        {
            ApplyButton.Click -= ApplyButton_Click;
            ApplyButton.Click += (_, __) =>
            {
                if (!TryTakeOwnership())
                {
                    return;
                }

                applyAction?.Invoke();
            };
        }

        private void ConfigurationFormAction_Load(object sender, EventArgs e)
        {
            FindForm().AcceptButton = OKButton;
            FindForm().CancelButton = Cancel_Button;
            var margin = Math.Abs(OKButton.Left - Cancel_Button.Left) - OKButton.Width;
            var hasSpacer = ExportImportVisible == false;
            var exportImportLeft = ExportImportButton.Width + margin;
            ShiftControls(hasSpacer, exportImportLeft, new Control[] { TakeOwnershipButton, OwnershipLabel });

            hasSpacer = ApplyButtonVisible == false;
            var applyButtonLeft = ApplyButton.Width + margin;
            ShiftControls(hasSpacer, applyButtonLeft, new Control[] { TakeOwnershipButton, ExportImportButton, OKButton, Cancel_Button });

            hasSpacer = CancelButtonVisible == false;
            var cancelButtonLeft = Cancel_Button.Width + margin;
            ShiftControls(hasSpacer, cancelButtonLeft, new Control[] { TakeOwnershipButton, ExportImportButton, OKButton });

            OwnershipLabel.Top = TakeOwnershipButton.Top;
            OwnershipLabel.Height = TakeOwnershipButton.Height;

            if (SpringLeftmostButton)
            {
                var leftmostButton = new[]
                {
                    TakeOwnershipButton,
                    ExportImportButton,
                    OKButton,
                    Cancel_Button,
                    ApplyButton
                }.FirstOrDefault(b => b.Visible);

                if (leftmostButton != null)
                {
                    leftmostButton.Width = leftmostButton.Left + leftmostButton.Width;
                    leftmostButton.Left = 0;
                    leftmostButton.Anchor = AnchorStyles.Left | leftmostButton.Anchor;
                }
            }
        }

        private void ExportImportButton_Click(object sender, EventArgs e)
        {
            ExportImportFlyoutPanel.ShowPopup();
        }

        private void TakeOwnershipButton_Click(object sender, EventArgs e)
        {
            TryTakeOwnership();
        }

        public void LoadConfiguration(ConfigurationDataBase data)
        {
            Data = data;
            UpdateOwnershipState();
        }

        public CheckoutStatus UpdateOwnershipState()
        {
            Document document = DocumentProvider.Document;

            bool showOwnership = document != null && document.IsWorkshared && Data != null && Data.IsMultiUser == true;
            OwnershipLabel.Visible = showOwnership;
            TakeOwnershipButton.Visible = showOwnership;

            if (!showOwnership)
            {
                ApplyButton.Enabled = true;
                OKButton.Enabled = true;
                return CheckoutStatus.OwnedByCurrentUser;
            }

            DataStorage configuration = Data.GetDataStorage(document);
            string owner = default;
            var state = WorksharingUtils.GetCheckoutStatus(DocumentProvider.Document, configuration.Id, out owner);

            TakeOwnershipButton.Visible = state == CheckoutStatus.NotOwned;

            OwnershipLabel.Visible = TakeOwnershipButton.Visible == false;

            OwnershipLabel.Text = state == CheckoutStatus.OwnedByCurrentUser ? Resources.OwnedByCurrentUser :
                string.Format(Resources.OwnedByUserFormat, state == CheckoutStatus.OwnedByOtherUser ? owner : Resources.UnknownUser);

            ApplyButton.Enabled = (state == CheckoutStatus.OwnedByCurrentUser) == true;
            OKButton.Enabled = (state == CheckoutStatus.OwnedByCurrentUser) == true;

            return state;
        }

        public bool TryTakeOwnership()
        {
            var document = DocumentProvider.Document;

            if ((document == null || document.IsWorkshared == false) ||
                Data == null)
            {
                return true;
            }

            RetryHelper.TryExecute(() =>
            {
                var checkoutIds = new[] { Data.GetDataStorage(document).Id };

                ICollection<ElementId> checkedOutElements = WorksharingUtils.CheckoutElements(document, checkoutIds);
            },
            null, null, 3, 500);

            return (UpdateOwnershipState() == CheckoutStatus.OwnedByCurrentUser);
        }

        public static ConfigurationFormAction FindConfigurationForm(Form form)
        {
            var display = ControlFinder.TraverseControlTreePostOrder(form, true)
                .OfType<ConfigurationFormAction>()
                .SingleOrDefault();

            if (display == null)
            {
                throw new Exception(string.Format("Could not find {0}", typeof(ConfigurationFormAction)));
            }

            return display;
        }

        internal static void ShiftControls(bool shift, int amount, Control[] controls)
        {
            if (shift)
            {
                foreach (var control in controls)
                {
                    control.Left = control.Left + amount;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationFormAction));
            this.ControlPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.TakeOwnershipButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExportImportButton = new DevExpress.XtraEditors.SimpleButton();
            this.ApplyButton = new DevExpress.XtraEditors.SimpleButton();
            this.OKButton = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
            this.ExportImportFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.ExportImportFlyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
            this.RestoreDefaultButton = new DevExpress.XtraEditors.SimpleButton();
            this.ImportFromFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExportToFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveAsDefaultButton = new DevExpress.XtraEditors.SimpleButton();
            this.LogoGraphic = new LogoGraphic();
            this.OwnershipLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPanelControl)).BeginInit();
            this.ControlPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanel)).BeginInit();
            this.ExportImportFlyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanelControl)).BeginInit();
            this.ExportImportFlyoutPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlPanelControl
            // 
            this.ControlPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ControlPanelControl.Controls.Add(this.TakeOwnershipButton);
            this.ControlPanelControl.Controls.Add(this.ExportImportButton);
            this.ControlPanelControl.Controls.Add(this.ApplyButton);
            this.ControlPanelControl.Controls.Add(this.OKButton);
            this.ControlPanelControl.Controls.Add(this.Cancel_Button);
            this.ControlPanelControl.Controls.Add(this.ExportImportFlyoutPanel);
            this.ControlPanelControl.Controls.Add(this.LogoGraphic);
            this.ControlPanelControl.Controls.Add(this.OwnershipLabel);
            resources.ApplyResources(this.ControlPanelControl, "ControlPanelControl");
            this.ControlPanelControl.Name = "ControlPanelControl";
            // 
            // TakeOwnershipButton
            // 
            resources.ApplyResources(this.TakeOwnershipButton, "TakeOwnershipButton");
            this.TakeOwnershipButton.Name = "TakeOwnershipButton";
            this.TakeOwnershipButton.Click += new System.EventHandler(this.TakeOwnershipButton_Click);
            // 
            // ExportImportButton
            // 
            resources.ApplyResources(this.ExportImportButton, "ExportImportButton");
            this.ExportImportButton.Name = "ExportImportButton";
            this.ExportImportButton.Click += new System.EventHandler(this.ExportImportButton_Click);
            // 
            // ApplyButton
            // 
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            this.ApplyButton.Name = "ApplyButton";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // ExportImportFlyoutPanel
            // 
            this.ExportImportFlyoutPanel.Controls.Add(this.ExportImportFlyoutPanelControl);
            resources.ApplyResources(this.ExportImportFlyoutPanel, "ExportImportFlyoutPanel");
            this.ExportImportFlyoutPanel.Name = "ExportImportFlyoutPanel";
            this.ExportImportFlyoutPanel.OwnerControl = this.ExportImportButton;
            // 
            // ExportImportFlyoutPanelControl
            // 
            resources.ApplyResources(this.ExportImportFlyoutPanelControl, "ExportImportFlyoutPanelControl");
            this.ExportImportFlyoutPanelControl.Controls.Add(this.RestoreDefaultButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.ImportFromFileButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.ExportToFileButton);
            this.ExportImportFlyoutPanelControl.Controls.Add(this.SaveAsDefaultButton);
            this.ExportImportFlyoutPanelControl.FlyoutPanel = this.ExportImportFlyoutPanel;
            this.ExportImportFlyoutPanelControl.Name = "ExportImportFlyoutPanelControl";
            // 
            // RestoreDefaultButton
            // 
            resources.ApplyResources(this.RestoreDefaultButton, "RestoreDefaultButton");
            this.RestoreDefaultButton.Name = "RestoreDefaultButton";
            // 
            // ImportFromFileButton
            // 
            resources.ApplyResources(this.ImportFromFileButton, "ImportFromFileButton");
            this.ImportFromFileButton.Name = "ImportFromFileButton";
            // 
            // ExportToFileButton
            // 
            resources.ApplyResources(this.ExportToFileButton, "ExportToFileButton");
            this.ExportToFileButton.Name = "ExportToFileButton";
            // 
            // SaveAsDefaultButton
            // 
            resources.ApplyResources(this.SaveAsDefaultButton, "SaveAsDefaultButton");
            this.SaveAsDefaultButton.Name = "SaveAsDefaultButton";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // OwnershipLabel
            // 
            resources.ApplyResources(this.OwnershipLabel, "OwnershipLabel");
            this.OwnershipLabel.Appearance.Options.UseTextOptions = true;
            this.OwnershipLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.OwnershipLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.OwnershipLabel.Name = "OwnershipLabel";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlPanelControl);
            this.Name = "ConfigurationFormAction";
            this.Load += new System.EventHandler(this.ConfigurationFormAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ControlPanelControl)).EndInit();
            this.ControlPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanel)).EndInit();
            this.ExportImportFlyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExportImportFlyoutPanelControl)).EndInit();
            this.ExportImportFlyoutPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
