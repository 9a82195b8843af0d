/*
 * Edits the point load estimate settings in a form. The Configuration setter fills the check boxes
 * and text boxes from a settings object, and the getter builds a new object from them. Each check
 * box disables its text box while checked, and each text box has a not-blank validator tied to
 * that check box. The title, icon and help link come from a new EstimatePointLoadsCommand on each
 * read.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The settings screen of the point load estimate: where the weight of the supported elements
    /// is read and where the load of each hanger is written.
    /// </summary>
    internal sealed class EstimatePointLoadsSettings : ValidatableForm, IConfigurationProvider<EstimatePointLoadsSettingsData>, ICommandInfo
    {
        private IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private GroupControl WeightGroupControl;
        private CheckEdit UseDefaultWeightParameterCheckEdit;
        private LabelControl WeightParameterLabelControl;
        private TextEdit WeightParameterTextEdit;
        private GroupControl LoadGroupControl;
        private CheckEdit TypeParameterCheckEdit;
        private LabelControl LoadParameterLabelControl;
        private TextEdit LoadParameterTextEdit;

        public EstimatePointLoadsSettings()
        {
            InitializeComponent();

            // A parameter name is typed only where the fixed parameter is not used, and is then
            // required.
            UseDefaultWeightParameterCheckEdit.CheckedChanged += (sender, e) => WeightParameterTextEdit.Enabled = !UseDefaultWeightParameterCheckEdit.Checked;
            TypeParameterCheckEdit.CheckedChanged += (sender, e) => LoadParameterTextEdit.Enabled = !TypeParameterCheckEdit.Checked;
            Validator.CreateEditValidator(WeightParameterTextEdit, WeightParameterLabelControl)
                .AddCheckRule(UseDefaultWeightParameterCheckEdit, true)
                .RequireNotBlankLocalized(WeightParameterLabelControl.Text);
            Validator.CreateEditValidator(LoadParameterTextEdit, LoadParameterLabelControl)
                .AddCheckRule(TypeParameterCheckEdit, true)
                .RequireNotBlankLocalized(LoadParameterLabelControl.Text);
        }

        public EstimatePointLoadsSettingsData Configuration
        {
            get
            {
                // A new object is made on each read, so edits in the form never reach the object
                // that was passed to the setter.
                EstimatePointLoadsSettingsData data = new EstimatePointLoadsSettingsData();
                data.UseDefaultWeightParameter = UseDefaultWeightParameterCheckEdit.Checked;
                // Trimmed, so "  Weight " gives "Weight" and a name of only spaces comes back
                // empty.
                data.WeightParameterName = WeightParameterTextEdit.Text.Trim();
                data.ReadComponentPropertyValueFromTypeOrGroupTypeParameter = TypeParameterCheckEdit.Checked;
                data.LoadParameterNames = LoadParameterTextEdit.Text.Trim();
                return data;
            }
            set
            {
                UseDefaultWeightParameterCheckEdit.Checked = value.UseDefaultWeightParameter;
                WeightParameterTextEdit.Text = value.WeightParameterName ?? string.Empty;
                // Set directly as well, because CheckedChanged fires only when the checked state
                // actually changes.
                WeightParameterTextEdit.Enabled = !value.UseDefaultWeightParameter;
                TypeParameterCheckEdit.Checked = value.ReadComponentPropertyValueFromTypeOrGroupTypeParameter;
                LoadParameterTextEdit.Text = value.LoadParameterNames ?? string.Empty;
                LoadParameterTextEdit.Enabled = !value.ReadComponentPropertyValueFromTypeOrGroupTypeParameter;
            }
        }

        /// <summary>
        /// Each read creates a command only to take its name; IconResource and HelpLink do the
        /// same.
        /// </summary>
        public string Title => new EstimatePointLoadsCommand().CommandName;

        public Stream IconResource => new EstimatePointLoadsCommand().IconResource;

        public string HelpLink => new EstimatePointLoadsCommand().HelpUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The child controls are not in components; base.Dispose disposes them with the
                // form.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) keep layout from running until every control is
        /// set up, and sizes, positions and texts come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EstimatePointLoadsSettings));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            WeightGroupControl = new GroupControl();
            UseDefaultWeightParameterCheckEdit = new CheckEdit();
            WeightParameterLabelControl = new LabelControl();
            WeightParameterTextEdit = new TextEdit();
            LoadGroupControl = new GroupControl();
            TypeParameterCheckEdit = new CheckEdit();
            LoadParameterLabelControl = new LabelControl();
            LoadParameterTextEdit = new TextEdit();
            SuspendLayout();
            //
            // ConfigurationFormAction
            //
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.Dock = DockStyle.Bottom;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            //
            // WeightGroupControl
            //
            resources.ApplyResources(WeightGroupControl, "WeightGroupControl");
            WeightGroupControl.Controls.Add(UseDefaultWeightParameterCheckEdit);
            WeightGroupControl.Controls.Add(WeightParameterLabelControl);
            WeightGroupControl.Controls.Add(WeightParameterTextEdit);
            WeightGroupControl.Dock = DockStyle.Top;
            WeightGroupControl.Name = "WeightGroupControl";
            resources.ApplyResources(UseDefaultWeightParameterCheckEdit, "UseDefaultWeightParameterCheckEdit");
            UseDefaultWeightParameterCheckEdit.Name = "UseDefaultWeightParameterCheckEdit";
            UseDefaultWeightParameterCheckEdit.Properties.Caption = resources.GetString("UseDefaultWeightParameterCheckEdit.Properties.Caption");
            resources.ApplyResources(WeightParameterLabelControl, "WeightParameterLabelControl");
            WeightParameterLabelControl.Name = "WeightParameterLabelControl";
            resources.ApplyResources(WeightParameterTextEdit, "WeightParameterTextEdit");
            WeightParameterTextEdit.Name = "WeightParameterTextEdit";
            //
            // LoadGroupControl
            //
            resources.ApplyResources(LoadGroupControl, "LoadGroupControl");
            LoadGroupControl.Controls.Add(TypeParameterCheckEdit);
            LoadGroupControl.Controls.Add(LoadParameterLabelControl);
            LoadGroupControl.Controls.Add(LoadParameterTextEdit);
            LoadGroupControl.Dock = DockStyle.Top;
            LoadGroupControl.Name = "LoadGroupControl";
            resources.ApplyResources(TypeParameterCheckEdit, "TypeParameterCheckEdit");
            TypeParameterCheckEdit.Name = "TypeParameterCheckEdit";
            TypeParameterCheckEdit.Properties.Caption = resources.GetString("TypeParameterCheckEdit.Properties.Caption");
            resources.ApplyResources(LoadParameterLabelControl, "LoadParameterLabelControl");
            LoadParameterLabelControl.Name = "LoadParameterLabelControl";
            resources.ApplyResources(LoadParameterTextEdit, "LoadParameterTextEdit");
            LoadParameterTextEdit.Name = "LoadParameterTextEdit";
            //
            // EstimatePointLoadsSettings
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(LoadGroupControl);
            Controls.Add(WeightGroupControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EstimatePointLoadsSettings";
            ResumeLayout(false);
        }
    }
}
