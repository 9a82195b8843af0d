/*
 * Shows a modal login dialog for a licence client and then records the licence state on
 * ApplicationBase. ShowLogin builds the dialog, shows it and copies the check box state into
 * LicenseClient.IsEntitled. If no valid licence exists afterwards, it tries
 * LicenseClient.ValidateLicense with only the user name, then passes HasValidLicense to
 * ApplicationBase.SetLicensed. While the dialog is open, the form validator calls
 * ValidateCredentials, which reloads or validates the licence and then refreshes the controls
 * through UpdateLicenseState. When diagnostics are enabled, a key sequence opens two input boxes
 * prefilled with the product identity.
 */
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    internal sealed class LoginDialog : ValidatableForm
    {
        private System.ComponentModel.IContainer components = null;
        private ConfigurationFormAction ConfigurationFormAction;
        private PictureEdit LogoPictureEdit;
        private LabelControl UserNameLabelControl;
        private TextEdit UserNameTextEdit;
        private TextEdit PasswordTextEdit;
        private LabelControl PasswordLabelControl;
        private LabelControl ErrorMessageLabelControl;
        private CheckEdit RememberSigninCheckEdit;
        private LabelControl ForgotPasswordLabelControl;
        private LabelControl LicenseValidLabelControl;

        /// <summary>Initialisation du dialogue de connexion (LoginDialog).</summary>
        private LoginDialog()
        {
            // InitializeComponent must run first, because every later call uses controls it
            // creates; the fields are null until then.
            InitializeComponent();
            StaticHolder502.Invoke(this, new LoginCommand().CommandName);
            ControlExtensions.ApplyDefaultStyle(LogoPictureEdit);
            StaticHolder502.Invoke(ErrorMessageLabelControl, Lahar.Call(InstanceHolder0311.Call(), ColorizerSettingsKey.MessageArgument));
            InstanceHolder10418.Invoke(LicenseValidLabelControl, SelfHolder0643.Invoke(ErrorMessageLabelControl));
            SingletonHolder0696.Invoke(LicenseValidLabelControl, ComboBoxValueReader.Invoke(LicenseValidLabelControl));
            SingletonHolder0696.Invoke(RememberSigninCheckEdit, CheckEditTextReader.Invoke(RememberSigninCheckEdit));
            StaticHolder502.Invoke(UserNameTextEdit, LicenseClient.ProductName2);
            StaticHolder502.Invoke(PasswordTextEdit, LicenseClient.ProductPublicKey);
            // The flag passed in is whether the user-name edit reads as empty, so a blank field
            // gives UpdateLicenseState(true).
            UpdateLicenseState(StringExtensions.IsNullOrEmpty(ComboBoxValueReader.Invoke(UserNameTextEdit)));

            ButtonClickBinder.Invoke(ForgotPasswordLabelControl, (sender, e) => Cinder3.Call(LicenseClient.GetDataFolder()));

            // Each edit validator is bound to its label and gets a check rule on
            // RememberSigninCheckEdit, with the flag read from ResourceData.
            OverlayStack.FormFor(this).CreateEditValidator<TextEdit>(UserNameTextEdit, UserNameLabelControl).AddCheckRule(RememberSigninCheckEdit, ResourceData.ReadInt32(34736) != 0);
            OverlayStack.FormFor(this).CreateEditValidator<TextEdit>(PasswordTextEdit, PasswordLabelControl).AddCheckRule(RememberSigninCheckEdit, ResourceData.ReadInt32(34740) != 0);
            // This form-level rule runs ValidateCredentials, whose returned string is the error to
            // report.
            OverlayStack.FormFor(this).AddRule(new Func<string>(ValidateCredentials));
            if (ApplicationBase.DiagnosticsEnabled)
            {
                // The watcher is created only with diagnostics on and is not kept in a field; its
                // event is the only link back to this form.
                new KeySequenceWatcher(this, null, ResourceData.ReadInt32(34744)).SequenceMatched += OnSequenceMatched;
            }
        }

        /// <summary>Point d'entrée officiel du dialogue de connexion.</summary>
        public static void ShowLogin(bool showInstructionAndLicenseStatus)
        {
            // The dialog is created before the try, so an exception in the constructor never
            // reaches the finally block.
            LoginDialog dialog = new LoginDialog();
            try
            {
                ControlExtensions.InitializeForm(dialog, new LoginCommand(), ResourceData.ReadInt32(34588) != 0);
                // When instruction and status are requested, the licence label is passed an empty
                // string before the dialog is shown.
                if (showInstructionAndLicenseStatus)
                    StaticHolder502.Invoke(dialog.LicenseValidLabelControl, string.Empty);

                HeaderMenuFactory.Invoke(dialog.RememberSigninCheckEdit, LicenseClient.IsEntitled);

                // ShowDialog blocks until the form closes; OnFormClosing can keep it open.
                dialog.ShowDialog(ColorizerSettingsKey.OwnerWindow);
                // The check box state is stored whatever result the dialog closed with.
                LicenseClient.IsEntitled = SelfInstanceHolder412.Invoke(dialog.RememberSigninCheckEdit);

                if (!LicenseClient.HasValidLicense())
                {
                    // This fallback passes null for the password, so only the user name left in
                    // the edit is sent.
                    LicenseClient.ValidateLicense(ResourceData.ReadInt32(34592) != 0, null, ComboBoxValueReader.Invoke(dialog.UserNameTextEdit), null, ResourceData.ReadInt32(34596) != 0);
                }
                // HasValidLicense is asked again, so SetLicensed sees the outcome of the fallback
                // call.
                ApplicationBase.SetLicensed(LicenseClient.HasValidLicense());
            }
            finally
            {
                if (dialog != null)
                    dialog.Dispose();
            }
        }

        private void OnSequenceMatched(object sender, EventArgs e)
        {
            // One title is built here and reused by both input boxes, the notice and the error
            // message.
            string title = Lahar.Call(HolderHotel.Call(), StringResource.ReadString(170290));
            ValueTuple<string, string> identity = LicenseClient.GetProductIdentity();
            try
            {
                // The first box is prefilled with identity.Item1 and the second with
                // identity.Item2.
                string first = ControlExtensions.ShowInputBox<string>(this, ApplicationBase.IconStream, null, StringResource.ReadString(170358), title, identity.Item1, null, null);
                string second = ControlExtensions.ShowInputBox<string>(this, ApplicationBase.IconStream, null, StringResource.ReadString(170379), title, identity.Item2, null, null);
                StaticHolder862.Call(MessageFormatter.Call(StringResource.ReadString(170329), StringResource.ReadString(170290), LicenseClient.FormatPair(first, second)));
                Dialogs.ShowNotice(MessageFormatter.Call(Slot1032.Call(), StringResource.ReadString(170290), GiltEmberHolder.Call()), title);
            }
            catch (Exception ex)
            {
                // Any exception from the input boxes or the formatting calls is shown as an error,
                // so it never leaves the event handler.
                Dialogs.ShowError(InstanceHolder063.Invoke(ex), title);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The OR keeps any cancel set by the base class, and also cancels the close when
            // DialogResult as an int equals the value from ResourceData.
            e.Cancel = e.Cancel | (int)DialogResult == ResourceData.ReadInt32(34600);
        }

        private void UpdateLicenseState(bool validated)
        {
            // The licence is read once, so every control in this call reflects the same state.
            bool isLicensed = LicenseClient.HasValidLicense();
            StatusReporter.Invoke(ConfigurationFormAction, isLicensed ? StaticHolder110.Call() : SharedHolder101.Call());
            TextEdit[] edits = new TextEdit[] { UserNameTextEdit, PasswordTextEdit };
            // Both edits get true only when isLicensed as 0 or 1 equals the ResourceData value;
            // for example, licensed (1) against a stored 1 gives true.
            SequenceIterators.ForEach(edits, edit => ServiceHolder129.Invoke(edit, (isLicensed ? 1 : 0) == ResourceData.ReadInt32(104780)));
            // With validated true the flag is a fixed resource value; otherwise it compares
            // isLicensed with one, so unlicensed (0) against a stored 0 gives true.
            SelfHolder0732.Invoke(ErrorMessageLabelControl, validated ? ResourceData.ReadInt32(34620) != 0 : (isLicensed ? 1 : 0) == ResourceData.ReadInt32(34616));
            SelfHolder0732.Invoke(LicenseValidLabelControl, !isLicensed ? ResourceData.ReadInt32(34628) != 0 : (validated ? 1 : 0) == ResourceData.ReadInt32(34624));
            // Only when licensed is the licence label text rebuilt from its current text, the
            // separator string and either a fixed text or the licence summary.
            if (isLicensed)
            {
                StaticHolder502.Invoke(LicenseValidLabelControl, SingletonHolder055.Call(
                    StringCaster.Cast(SelfHolder1.Invoke(LicenseValidLabelControl)),
                    StringResource.ReadString(1973),
                    InstanceHolder04713.Call()
                        ? SelfInstanceHolder096.Call()
                        : SingletonHolder055.Call(LicenseTextHolder.Call(), StringResource.ReadString(1973), LicenseClient.LicenseSummary)));
            }
            Kelp2.Invoke(RememberSigninCheckEdit, InstanceHolder236.Invoke(MessageFormatter.Call(StringResource.ReadString(170400), SelfHolder1.Invoke(RememberSigninCheckEdit), LicenseClient.LicenseSummary)));
        }

        private string ValidateCredentials()
        {
            // If either field is empty, null is returned at once: nothing is validated and the
            // controls are not refreshed.
            if (StringExtensions.IsNullOrEmpty(ComboBoxValueReader.Invoke(UserNameTextEdit)) || StringExtensions.IsNullOrEmpty(ComboBoxValueReader.Invoke(PasswordTextEdit)))
                return null;

            // This text is returned unchanged on the licensed path.
            string error = StringHolder.Text;
            if (LicenseClient.HasValidLicense())
            {
                // An existing licence only has its data reloaded after the user confirms; the
                // entered password is not checked.
                if (Dialogs.Confirm(Lahar.Call(HolderDD.Call(), LicenseClient.ProductName2), StringHolder.Text))
                    LicenseClient.LoadLicenseData(null, ResourceData.ReadInt32(34632) != 0);
            }
            else
            {
                try
                {
                    if (!LicenseClient.ValidateLicense(ResourceData.ReadInt32(34636) != 0, null, ComboBoxValueReader.Invoke(UserNameTextEdit), ComboBoxValueReader.Invoke(PasswordTextEdit), ResourceData.ReadInt32(34640) != 0))
                        throw StaticHolder08.Call(Lahar.Call(InstanceHolder0311.Call(), ColorizerSettingsKey.MessageArgument));
                }
                catch (Exception ex)
                {
                    error = InstanceHolder063.Invoke(ex);
                }
            }

            // The refresh runs after either path, so the labels match the licence state seen
            // afterwards.
            UpdateLicenseState(ResourceData.ReadInt32(34644) != 0);
            return error;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every BeginInit and SuspendLayout here is paired with an EndInit and ResumeLayout at the
        /// end. ApplyResources looks up each control by its string key, so renaming a key without
        /// renaming the resource loses those settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));

            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.LogoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.UserNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.UserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ErrorMessageLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.RememberSigninCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ForgotPasswordLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.LicenseValidLabelControl = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberSigninCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();

            // ConfigurationFormAction
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            SingletonHolder0735.Invoke(this.ConfigurationFormAction, ResourceData.ReadInt32(34648) != 0);
            InstanceHolder024.Invoke(this.ConfigurationFormAction, ResourceData.ReadInt32(34652) != 0);
            Pier.Invoke(this.ConfigurationFormAction, ResourceData.ReadInt32(34656) != 0);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            InstanceHolder0413.Invoke(this.ConfigurationFormAction, ResourceData.ReadInt32(34660) != 0);
            InstanceHolder06812.Invoke(this.ConfigurationFormAction, ResourceData.ReadInt32(34664) != 0);

            // LogoPictureEdit
            resources.ApplyResources(this.LogoPictureEdit, "LogoPictureEdit");
            this.LogoPictureEdit.Name = "LogoPictureEdit";
            this.LogoPictureEdit.Properties.Appearance.BackColor = BackColorHolder.Call();
            this.LogoPictureEdit.Properties.Appearance.Options.UseBackColor = ResourceData.ReadInt32(34668) != 0;
            this.LogoPictureEdit.Properties.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)ResourceData.ReadInt32(34672);
            this.LogoPictureEdit.Properties.Padding = new System.Windows.Forms.Padding(ResourceData.ReadInt32(34676));
            this.LogoPictureEdit.Properties.ShowCameraMenuItem = (DevExpress.XtraEditors.Controls.CameraMenuItemVisibility)ResourceData.ReadInt32(34680);
            this.LogoPictureEdit.Properties.SizeMode = (DevExpress.XtraEditors.Controls.PictureSizeMode)ResourceData.ReadInt32(34684);

            // UserNameLabelControl
            resources.ApplyResources(this.UserNameLabelControl, "UserNameLabelControl");
            this.UserNameLabelControl.Name = "UserNameLabelControl";

            // UserNameTextEdit
            resources.ApplyResources(this.UserNameTextEdit, "UserNameTextEdit");
            this.UserNameTextEdit.Name = "UserNameTextEdit";

            // PasswordTextEdit
            resources.ApplyResources(this.PasswordTextEdit, "PasswordTextEdit");
            this.PasswordTextEdit.Name = "PasswordTextEdit";
            SlotHolder0392.Invoke(this.PasswordTextEdit.Properties, ResourceData.ReadInt32(34688) != 0);

            // PasswordLabelControl
            resources.ApplyResources(this.PasswordLabelControl, "PasswordLabelControl");
            this.PasswordLabelControl.Name = "PasswordLabelControl";

            // ErrorMessageLabelControl
            this.ErrorMessageLabelControl.Appearance.ForeColor = SelfHolder084.Call();
            this.ErrorMessageLabelControl.Appearance.Options.UseForeColor = ResourceData.ReadInt32(34692) != 0;
            resources.ApplyResources(this.ErrorMessageLabelControl, "ErrorMessageLabelControl");
            this.ErrorMessageLabelControl.Name = "ErrorMessageLabelControl";

            // RememberSigninCheckEdit
            resources.ApplyResources(this.RememberSigninCheckEdit, "RememberSigninCheckEdit");
            this.RememberSigninCheckEdit.Name = "RememberSigninCheckEdit";
            HotkeyBinder.Invoke(this.RememberSigninCheckEdit.Properties, ResourceData.ReadInt32(34696) != 0);
            InstanceHolder704.Invoke(this.RememberSigninCheckEdit.Properties, resources.GetString(StringResource.ReadString(170661)));

            // ForgotPasswordLabelControl
            resources.ApplyResources(this.ForgotPasswordLabelControl, "ForgotPasswordLabelControl");
            this.ForgotPasswordLabelControl.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject(StringResource.ReadString(170799));
            this.ForgotPasswordLabelControl.Appearance.ForeColor = Holder516.Call();
            this.ForgotPasswordLabelControl.Appearance.Options.UseFont = ResourceData.ReadInt32(34700) != 0;
            this.ForgotPasswordLabelControl.Appearance.Options.UseForeColor = ResourceData.ReadInt32(34704) != 0;
            this.ForgotPasswordLabelControl.Appearance.Options.UseTextOptions = ResourceData.ReadInt32(34708) != 0;
            this.ForgotPasswordLabelControl.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)ResourceData.ReadInt32(34712);
            this.ForgotPasswordLabelControl.Cursor = ColumnGroupBuilder.Call();
            this.ForgotPasswordLabelControl.Name = "ForgotPasswordLabelControl";

            // LicenseValidLabelControl
            this.LicenseValidLabelControl.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject(StringResource.ReadString(170904));
            this.LicenseValidLabelControl.Appearance.Options.UseFont = ResourceData.ReadInt32(34716) != 0;
            resources.ApplyResources(this.LicenseValidLabelControl, "LicenseValidLabelControl");
            this.LicenseValidLabelControl.Name = "LicenseValidLabelControl";

            // Main form
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceData.ReadInt32(34720);

            this.Controls.Add(this.LicenseValidLabelControl);
            this.Controls.Add(this.ForgotPasswordLabelControl);
            this.Controls.Add(this.RememberSigninCheckEdit);
            this.Controls.Add(this.ErrorMessageLabelControl);
            this.Controls.Add(this.PasswordTextEdit);
            this.Controls.Add(this.PasswordLabelControl);
            this.Controls.Add(this.UserNameTextEdit);
            this.Controls.Add(this.UserNameLabelControl);
            this.Controls.Add(this.LogoPictureEdit);
            this.Controls.Add(this.ConfigurationFormAction);

            ZenithSlot.Call(this, ResourceData.ReadInt32(34724) != 0);
            SelfInstanceHolder1272.Call(this, ResourceData.ReadInt32(34728) != 0);
            this.Name = "LoginDialog";

            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberSigninCheckEdit.Properties)).EndInit();

            this.ResumeLayout(ResourceData.ReadInt32(34732) != 0);
            this.PerformLayout();
        }
    }
}
