using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The base of the add-in's dialogs: it holds the form's validation rules, its dirty tracker,
    /// help link and the hooks behind the icons placed on the form (configuration, selection
    /// configuration), and validates and saves the form when it is closed with OK.
    /// </summary>
    internal class ValidatableForm : XtraForm
    {
        private readonly IContainer devExpressProvider = new Container();

        public ValidatableForm()
        {
            Validator = new FormBindingHandle(this);
        }

        /// <summary>
        /// The container of the form's DevExpress components (the validation provider).
        /// </summary>
        public IContainer DevExpressProvider => devExpressProvider;

        /// <summary>
        /// The validation rules of the form's editors, grids and custom checks.
        /// </summary>
        public FormBindingHandle Validator { get; }

        /// <summary>
        /// The tooltip controller the form's editors and grids share.
        /// </summary>
        public DevExpress.Utils.ToolTipController DefaultToolTipController { get; } = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// Tracks changes of the form's editors; set by the forms that ask before discarding.
        /// </summary>
        public FormDirtyTracker DirtyTracker { get; set; }

        /// <summary>
        /// The form's data as it was loaded or last saved, to tell whether it has changed.
        /// </summary>
        public string InitialData { get; set; }

        /// <summary>
        /// The form's data now: the configuration it shows, as XML; null when the form shows no
        /// configuration.
        /// </summary>
        public string CurrentData
        {
            get
            {
                Type provider = GetType().GetInterfaces().FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IConfigurationProvider<>));
                object configuration = provider?.GetProperty("Configuration")?.GetValue(this);
                return configuration == null ? null : LibraryDataFactory.Serialize(configuration);
            }
        }

        /// <summary>
        /// The type of the configuration the form shows (the type argument of its
        /// IConfigurationProvider), or null when it shows none.
        /// </summary>
        public Type GetConfigType()
        {
            Type provider = GetType().GetInterfaces().FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IConfigurationProvider<>));
            return provider?.GetGenericArguments()[0];
        }

        /// <summary>
        /// Whether the form starts from the default configuration because it has none of its own:
        /// true while it shows no configuration.
        /// </summary>
        public bool UseDefaultConfigIfNoneFound() => CurrentData == null;

        /// <summary>
        /// Stores what the form holds when it is accepted; set by whoever opened the form.
        /// </summary>
        public Action SaveAction { get; set; }

        /// <summary>
        /// The help link of the command that opened the form (F1 and the help icon).
        /// </summary>
        public string HelpUrl { get; set; }

        /// <summary>
        /// How the user left the form: Execute when it was closed with OK, Cancel otherwise; None
        /// while it is open.
        /// </summary>
        public UI.ActionType FormAction { get; private set; }

        /// <summary>
        /// Whether the form opens where it was last closed; the saved layout that
        /// ControlExtensions.InitializeForm applies holds that location.
        /// </summary>
        public bool FormRestorePosition { get; set; }

        /// <summary>
        /// The icon that opens the selection configuration, placed when <see cref="ShowSubmitButton"/> holds.
        /// </summary>
        public PictureEdit SubmitButton { get; set; }

        private DevExpress.XtraEditors.Repository.PersistentRepository repository;

        /// <summary>
        /// The form's store of grid column editors: columns of one kind share the editor kept here
        /// under that kind's name (ControlExtensions.ConfigureColumnEditor).
        /// </summary>
        public DevExpress.XtraEditors.Repository.PersistentRepository Repository =>
            repository ?? (repository = new DevExpress.XtraEditors.Repository.PersistentRepository(DevExpressProvider));

        /// <summary>
        /// The embedded image of the selection configuration icon: the configure-selection command's icon.
        /// </summary>
        public static string SubmitImageName => global::alleBex.Properties.Resources.GetString(nameof(SubmitImageName));

        /// <summary>
        /// The selection configuration feature that this form's selection runs under; null when the
        /// form selects nothing.
        /// </summary>
        protected virtual SelectionConfigurationFeatures? SelectionFeatures => null;

        /// <summary>
        /// The selection configuration icon is shown for forms that have a selection feature.
        /// </summary>
        public bool ShowSubmitButton => SelectionFeatures.HasValue;

        /// <summary>
        /// Whether the form shows the configuration icon, which runs <see cref="ShowConfigurationDialog"/>
        /// and, when that is accepted, <see cref="LoadData"/> and <see cref="LoadConfiguration"/>.
        /// </summary>
        public virtual bool IsEnabled => false;

        /// <summary>
        /// Shows the configuration form that this form's content comes from.
        /// </summary>
        public virtual DialogResult ShowConfigurationDialog() => DialogResult.None;

        /// <summary>
        /// Rebuilds the lists and values that the form reads from the configuration; run again after
        /// the configuration is edited.
        /// </summary>
        public virtual void LoadData()
        {
        }

        /// <summary>
        /// Reads the form's own configuration again from the document; runs after <see cref="LoadData"/>.
        /// </summary>
        public virtual void LoadConfiguration()
        {
        }

        /// <summary>
        /// Checks the form's data beyond the editor rules before it is accepted.
        /// </summary>
        protected virtual void ValidateData()
        {
        }

        /// <summary>
        /// Stores what the form holds; runs when the form is closed with OK and is valid.
        /// </summary>
        protected virtual void SaveSettings()
        {
        }

        /// <summary>
        /// Runs the configuration icon: shows the configuration form and reloads this form when it
        /// is accepted.
        /// </summary>
        public void EditConfiguration()
        {
            if (ShowConfigurationDialog() == DialogResult.OK)
            {
                LoadData();
                LoadConfiguration();
            }
        }

        /// <summary>
        /// The message of every failed rule, or null when the form is valid.
        /// </summary>
        public string GetValidationError()
        {
            ValidateData();
            return Validator.BuildErrorMessage(Text);
        }

        /// <summary>
        /// Validates the form and shows the errors; true when it is valid.
        /// </summary>
        public bool ValidateForm()
        {
            string error = GetValidationError();
            if (error != null)
            {
                Dialogs.ShowError(error, Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attaches the validation to the closing of the form: closing with OK is refused while the
        /// form is invalid, and saves the form otherwise.
        /// </summary>
        public void SetupValidation()
        {
            FormClosing -= OnValidatedClosing;
            FormClosing += OnValidatedClosing;
        }

        /// <summary>
        /// Stores what the form holds without closing it, when it is valid.
        /// </summary>
        public void Apply()
        {
            if (ValidateForm())
            {
                SaveSettings();
                SaveAction?.Invoke();
            }
        }

        /// <summary>
        /// Sets the form up (icon, layout, validation, dialog buttons) and shows it as a dialog over
        /// Revit's window. The subject (the folder or item the form works on) follows the title.
        /// </summary>
        public DialogResult Start(string subject)
        {
            if (!string.IsNullOrEmpty(subject))
            {
                Text = string.IsNullOrEmpty(Text) ? subject : Text + " - " + subject;
            }
            FormAction = UI.ActionType.None;
            ControlExtensions.InitializeForm(this, (System.IO.Stream)null, HelpUrl);
            return ShowDialog(DocumentProvider.RevitWindow);
        }

        /// <summary>
        /// Shows and hides the companions (an editor's label, say) together with the control: they
        /// take its visibility now and whenever it changes.
        /// </summary>
        public void RegisterVisibility(Control control, params Control[] companions)
        {
            void Apply(object sender, EventArgs e)
            {
                foreach (Control companion in companions)
                {
                    companion.Visible = control.Visible;
                }
            }
            control.VisibleChanged += Apply;
            Apply(control, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a check that tells whether the form has unsaved changes.
        /// </summary>
        public void AddChangeCheck(Func<bool> check)
        {
            DirtyTracker.CustomEvaluations.Add(check);
        }

        private void OnValidatedClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            if (DialogResult != DialogResult.OK)
            {
                // Closing otherwise than with OK asks before unsaved changes are dropped.
                e.Cancel = DirtyTracker != null && !DirtyTracker.CanClose();
                return;
            }
            if (!ValidateForm())
            {
                e.Cancel = true;
                return;
            }
            SaveSettings();
            SaveAction?.Invoke();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FormAction = DialogResult == DialogResult.OK ? UI.ActionType.Execute : UI.ActionType.Cancel;
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Validator.Dispose();
                DefaultToolTipController.Dispose();
                devExpressProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
