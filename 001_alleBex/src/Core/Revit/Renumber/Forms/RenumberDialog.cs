/*
 * Lets the user pick how elements are collected for renumbering and, optionally, how they are
 * ordered, and exposes that choice as RenumberOptionsConfigurationData. The constructor fills the
 * radio group from RenumberCommandButton.CollectionModeNames and then wires the event handlers.
 * The two check boxes behave as an either-or pair, and the options group is shown or hidden as the
 * radio choice changes. The Configuration property reads the dialog's state from the controls and
 * writes a stored state back into them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Configuration;
using alleBex.Core.Revit.Renumber.Commands;
using alleBex.Core.Revit.UI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Renumber.Forms
{
    internal sealed class RenumberDialog :
                            ValidatableForm,
                            IConfigurationProvider<RenumberOptionsConfigurationData>,
                            ICommandInfo
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl RenumberByGroupControl;
        private RadioGroup RenumberByRadioGroup;
        private GroupControl OptionsGroupControl;
        private CheckEdit SelectRunCheckEdit;
        private CheckEdit SelectElementCheckEdit;

        public RenumberDialog()
        {
            InitializeComponent();
            // Clearing first means the group holds only the modes added below.
            RenumberByRadioGroup.Properties.Items.Clear();

            // The default mode and ByEndpoints are never offered as radio items.
            var renumberByOptions = RenumberCommandButton.CollectionModeNames
                .Where(eachOption => eachOption.Key != default(RenumberCollectionMode))
                .Where(eachOption => eachOption.Key != RenumberCollectionMode.ByEndpoints);

            renumberByOptions
                .Apply(eachOption => RenumberByRadioGroup.Properties.Items.Add(new RadioGroupItem(eachOption.Key, eachOption.Value)));

            (new[] { SelectElementCheckEdit, SelectRunCheckEdit })
                .Apply(eachCheck => eachCheck.EditValueChanged += RenumberOptionsCheckEdit_EditValueChanged);

            RenumberByRadioGroup.EditValueChanged += RenumberMethodRadioGroup_EditValueChanged;
            Load += RenumberDialog_Load;
        }

        /// <summary>
        /// A SelectedIndex of -1 (no selection) also counts as enabled; only the first item
        /// disables the dialog.
        /// </summary>
        public override bool IsEnabled => RenumberByRadioGroup.SelectedIndex != 0;

        public override System.Windows.Forms.DialogResult ShowConfigurationDialog()
        {
            return DocumentProvider.ActiveDocument.ShowConfigurationForm<RenumberConfigurationData>();
        }

        /// <summary>
        /// Checking one box clears the other, while unchecking leaves both off, which maps to
        /// RenumberOrderMode.None. Clearing the other box raises this handler again, but with a
        /// false value it changes nothing.
        /// </summary>
        private void RenumberOptionsCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (ReferenceEquals(sender, SelectElementCheckEdit))
                if (SelectElementCheckEdit.Checked)
                {
                    SelectRunCheckEdit.Checked = false;
                    return;
                }

            if (ReferenceEquals(sender, SelectRunCheckEdit))
                if (SelectRunCheckEdit.Checked)
                    SelectElementCheckEdit.Checked = false;
        }

        public RenumberOptionsConfigurationData Configuration
        {
            get
            {
                var renumberByOption = new RenumberOptionsConfigurationData();

                // The unboxing cast requires EditValue to hold a RenumberCollectionMode value.
                renumberByOption.CollectionMode =
                    (RenumberCollectionMode)RenumberByRadioGroup.EditValue;

                // Selection takes priority over run. For example, element checked gives
                // BySelection, only run checked gives ByRun, and neither gives None.
                renumberByOption.OrderMode =
                    (SelectElementCheckEdit.Checked ? RenumberOrderMode.BySelection :
                    (SelectRunCheckEdit.Checked ? RenumberOrderMode.ByRun :
                    RenumberOrderMode.None));

                return renumberByOption;
            }
            set
            {
                // At most one of the two assignments below sets true, so the exclusivity handler
                // never clears a value the setter just wrote.
                RenumberByRadioGroup.EditValue = value.CollectionMode;
                SelectElementCheckEdit.Checked = value.OrderMode == RenumberOrderMode.BySelection;
                SelectRunCheckEdit.Checked = value.OrderMode == RenumberOrderMode.ByRun;
            }
        }

        public string Title => RenumberResources.RenumberButtonText;

        /// <summary>
        /// Each access creates a new RenumberCommandButton to read its icon stream.
        /// </summary>
        public System.IO.Stream IconResource => new RenumberCommandButton().IconResource;

        public string HelpLink => new RenumberCommandButton().HelpUrl;

        /// <summary>
        /// Options show only when some mode is selected and it is not ByEndpoints.
        /// </summary>
        private void RenumberMethodRadioGroup_EditValueChanged(object sender, EventArgs e)
            => OptionsGroupControl.Visible = RenumberByRadioGroup.SelectedIndex != -1
                && (RenumberCollectionMode)RenumberByRadioGroup.EditValue != RenumberCollectionMode.ByEndpoints;

        private void RenumberDialog_Load(object sender, EventArgs e)
            => ControlExtensions.ToggleRadioGroup(RenumberByRadioGroup);

        /// <summary>
        /// The designer components container is disposed only on explicit disposal, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and initialization are suspended while localized resources are applied, then
        /// resumed in the matching order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RenumberDialog));
            ConfigurationFormAction = new ConfigurationFormAction();
            RenumberByGroupControl = new GroupControl();
            RenumberByRadioGroup = new RadioGroup();
            OptionsGroupControl = new GroupControl();
            SelectRunCheckEdit = new CheckEdit();
            SelectElementCheckEdit = new CheckEdit();
            ((ISupportInitialize)RenumberByGroupControl).BeginInit();
            RenumberByGroupControl.SuspendLayout();
            ((ISupportInitialize)RenumberByRadioGroup.Properties).BeginInit();
            ((ISupportInitialize)OptionsGroupControl).BeginInit();
            OptionsGroupControl.SuspendLayout();
            ((ISupportInitialize)SelectRunCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)SelectElementCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // RenumberByGroupControl
            // 
            resources.ApplyResources(RenumberByGroupControl, "RenumberByGroupControl");
            RenumberByGroupControl.Controls.Add(RenumberByRadioGroup);
            RenumberByGroupControl.Name = "RenumberByGroupControl";
            // 
            // RenumberByRadioGroup
            // 
            resources.ApplyResources(RenumberByRadioGroup, "RenumberByRadioGroup");
            RenumberByRadioGroup.Name = "RenumberByRadioGroup";
            RenumberByRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            RenumberByRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            // 
            // OptionsGroupControl
            // 
            resources.ApplyResources(OptionsGroupControl, "OptionsGroupControl");
            OptionsGroupControl.Controls.Add(SelectRunCheckEdit);
            OptionsGroupControl.Controls.Add(SelectElementCheckEdit);
            OptionsGroupControl.Name = "OptionsGroupControl";
            // 
            // SelectRunCheckEdit
            // 
            resources.ApplyResources(SelectRunCheckEdit, "SelectRunCheckEdit");
            SelectRunCheckEdit.Name = "SelectRunCheckEdit";
            SelectRunCheckEdit.Properties.Caption = resources.GetString("SelectRunCheckEdit.Properties.Caption");
            // 
            // SelectElementCheckEdit
            // 
            resources.ApplyResources(SelectElementCheckEdit, "SelectElementCheckEdit");
            SelectElementCheckEdit.Name = "SelectElementCheckEdit";
            SelectElementCheckEdit.Properties.Caption = resources.GetString("SelectElementCheckEdit.Properties.Caption");
            // 
            // RenumberDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OptionsGroupControl);
            Controls.Add(RenumberByGroupControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RenumberDialog";
            ((ISupportInitialize)RenumberByGroupControl).EndInit();
            RenumberByGroupControl.ResumeLayout(false);
            ((ISupportInitialize)RenumberByRadioGroup.Properties).EndInit();
            ((ISupportInitialize)OptionsGroupControl).EndInit();
            OptionsGroupControl.ResumeLayout(false);
            ((ISupportInitialize)SelectRunCheckEdit.Properties).EndInit();
            ((ISupportInitialize)SelectElementCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
