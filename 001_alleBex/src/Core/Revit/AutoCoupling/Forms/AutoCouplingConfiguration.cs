/*
 * A modal dialog that edits the saved auto-coupling settings: whether to place or delete
 * couplings, which elements to run on, spacing, minimum length and union alignment.
 * ShowConfigurationDialog creates the form, fills its editors from the global user settings, and
 * shows it over the Revit window. On OK it builds a new settings object from the editors, stores
 * it in the global settings and returns the stored value; on any other result it returns null. The
 * constructor sets up everything that does not depend on saved data, such as radio items, length
 * reformatting and validation rules, before the static method loads values. Lengths are formatted
 * in the document's length units when loaded and parsed back when saved.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.Plugins.Configuration;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Validation;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace alleBex.Core.Revit.AutoCoupling.Forms
{
    internal sealed class AutoCouplingConfiguration : ValidatableForm
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.TextEdit SpacingTextEdit;
        private DevExpress.XtraEditors.LabelControl SpacingLabelControl;
        private DevExpress.XtraEditors.GroupControl PlacementModeGroupControl;
        private DevExpress.XtraEditors.RadioGroup PlacementModeRadioGroup;
        private DevExpress.XtraEditors.TextEdit MinimumLengthTextEdit;
        private DevExpress.XtraEditors.LabelControl MinimumLengthLabelControl;
        private DevExpress.XtraEditors.GroupControl DeleteCouplingsGroupControl;
        private DevExpress.XtraEditors.RadioGroup DeleteCouplingsRadioGroup;
        private DevExpress.XtraEditors.CheckEdit PlacementModeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit DeleteCouplingsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit AlignUnionsCheckEdit;

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor is private, so ShowConfigurationDialog is the only way to create and
        /// show this form.
        /// </summary>
        private AutoCouplingConfiguration()
        {
            InitializeComponent();

            // Placement and deletion are mutually exclusive
            new[] { PlacementModeCheckEdit, DeleteCouplingsCheckEdit }.EnforceSingleCheck(null);

            PlacementModeCheckEdit.InvokeCheckChanged();
            DeleteCouplingsCheckEdit.InvokeCheckChanged();

            // Placement is checked by default, and ShowConfigurationDialog changes this only when
            // the stored run mode is not RunNone.
            PlacementModeCheckEdit.Checked = true;

            // Run modes
            PlacementModeRadioGroup.Properties.ItemsLayout = RadioGroupItemsLayout.Flow;
            PlacementModeRadioGroup.Properties.Items.Clear();
            // The item values are MultiRunActionModes members, so when saving, EditValue can be
            // cast straight back to the enum.
            PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.RunOnSelectedElements, "Selected elements"));
            PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.RunOnActiveView, "Active view"));
            PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.RunOnSpecifiedElements, "Specified elements"));

            // The delete group offers only the selected-elements and active-view modes, not
            // specified elements.
            DeleteCouplingsRadioGroup.Properties.ItemsLayout = RadioGroupItemsLayout.Flow;
            DeleteCouplingsRadioGroup.Properties.Items.Clear();
            DeleteCouplingsRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.RunOnSelectedElements, "Selected elements"));
            DeleteCouplingsRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.RunOnActiveView, "Active view"));

            // Reformat length input when leaving the edit box
            new[] { SpacingTextEdit, MinimumLengthTextEdit }.ForEach(t =>
            {
                // Each edit box gets its own formatter, tied to the document that is active when
                // the form is built.
                t.Leave += new UnitTextEditFormatter(DocumentProvider.ActiveDocument, UnitTypes.Length).Reformat;
            });

            // Register validators
            Validator.AddRule(IsPlacementModeSelected,
                string.Format("Please select an option for {0}.", PlacementModeGroupControl.Text));
            // Each rule checks its own radio group, so both groups need a selection above RunNone
            // for validation to pass.
            Validator.AddRule(IsDeleteModeSelected,
                string.Format("Please select an option for {0}.", DeleteCouplingsGroupControl.Text));

            // These validators tie each length edit box to its label.
            Validator.CreateEditValidator(SpacingTextEdit, SpacingLabelControl);
            Validator.CreateEditValidator(MinimumLengthTextEdit, MinimumLengthLabelControl);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Displays the configuration dialog and returns the resulting settings.
        /// </summary>
        public static AutoCouplingConfigurationData ShowConfigurationDialog(Document document)
        {
            // The form is created before the try block, so the finally block disposes it on every
            // path, including a null return and exceptions.
            var form = new AutoCouplingConfiguration();

            try
            {
                var currentData = GlobalUserSettingsDataBase.Get().CouplingPlacementConfig;

                form.AlignUnionsCheckEdit.EditValue = currentData.AlignUnions;
                // The stored action is loaded once settings were saved (a saved run mode is never
                // RunNone); unsaved settings keep placement, the default action.
                if (currentData.RunMode != MultiRunActionModes.RunNone)
                {
                    form.PlacementModeCheckEdit.Checked = currentData.PlaceCouplings;
                    form.DeleteCouplingsCheckEdit.Checked = !currentData.PlaceCouplings;
                }
                // The single stored run mode is loaded into both groups, so the saved choice shows
                // under whichever action is active.
                form.PlacementModeRadioGroup.EditValue = currentData.RunMode;
                form.DeleteCouplingsRadioGroup.EditValue = currentData.RunMode;

                form.SpacingTextEdit.Text = RevitExtensions2.FormatLength(
                    currentData.Spacing, document, UnitTypes.Length, true);

                form.MinimumLengthTextEdit.Text = RevitExtensions2.FormatLength(
                    currentData.MinimumLength, document, UnitTypes.Length, true);

                // The dialog title comes from the coupling command's name.
                form.Text = new AutoCouplingCommand().CommandName;
                form.InitializeForm(new AutoCouplingCommand(), true);

                // Cancel or any other non-OK result returns without changing the stored settings.
                if (form.ShowDialog(DocumentProvider.RevitWindow) != DialogResult.OK)
                    return null;

                var globals = GlobalUserSettingsDataBase.Get();

                // RunMode comes from the group of the checked action. For example, with Delete
                // checked and "Active view" chosen, PlaceCouplings is false and RunMode is
                // RunOnActiveView. CouplingTypes is carried over unchanged from the settings
                // loaded at the start.
                globals.CouplingPlacementConfig = new AutoCouplingConfigurationData
                {
                    AlignUnions = form.AlignUnionsCheckEdit.Checked,
                    PlaceCouplings = form.PlacementModeCheckEdit.Checked,
                    RunMode = form.PlacementModeCheckEdit.Checked
                        ? (MultiRunActionModes)form.PlacementModeRadioGroup.EditValue
                        : (MultiRunActionModes)form.DeleteCouplingsRadioGroup.EditValue,

                    Spacing = RevitExtensions2.ParseLength(form.SpacingTextEdit.Text, document, UnitTypes.Length),
                    MinimumLength = RevitExtensions2.ParseLength(form.MinimumLengthTextEdit.Text, document, UnitTypes.Length),

                    CouplingTypes = currentData.CouplingTypes
                };

                // The configuration is read back from the store after the assignment, not taken
                // from the local object.
                return GlobalUserSettingsDataBase.Get().CouplingPlacementConfig;
            }
            finally
            {
                if (form != null)
                    form.Dispose();
            }
        }

        #endregion

        #region Private Methods

        private bool IsPlacementModeSelected()
        {
            // A null EditValue counts as RunNone, so only a mode whose value is greater than
            // RunNone counts as selected.
            return (MultiRunActionModes)(PlacementModeRadioGroup.EditValue ?? MultiRunActionModes.RunNone) > MultiRunActionModes.RunNone;
        }

        private bool IsDeleteModeSelected()
        {
            return (MultiRunActionModes)(DeleteCouplingsRadioGroup.EditValue ?? MultiRunActionModes.RunNone) > MultiRunActionModes.RunNone;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Limits the selection features offered by the base form to PlaceCouplings.
        /// </summary>
        protected override SelectionConfigurationFeatures? SelectionFeatures =>
            SelectionConfigurationFeatures.PlaceCouplings;

        /// <summary>
        /// Disposes the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Creates the editors and nests them in the two group boxes; layout and captions come from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoCouplingConfiguration));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.SpacingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SpacingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PlacementModeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.AlignUnionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.PlacementModeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.MinimumLengthLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PlacementModeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.MinimumLengthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.DeleteCouplingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.DeleteCouplingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DeleteCouplingsRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeGroupControl)).BeginInit();
            this.PlacementModeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlignUnionsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumLengthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsGroupControl)).BeginInit();
            this.DeleteCouplingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsRadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.LogoVisible = false;
            this.ConfigurationFormAction.ExportImportVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = true;
            this.ConfigurationFormAction.ShowSaveButton = false;
            // 
            // SpacingTextEdit
            // 
            resources.ApplyResources(this.SpacingTextEdit, "SpacingTextEdit");
            this.SpacingTextEdit.Name = "SpacingTextEdit";
            // 
            // SpacingLabelControl
            // 
            resources.ApplyResources(this.SpacingLabelControl, "SpacingLabelControl");
            this.SpacingLabelControl.Name = "SpacingLabelControl";
            // 
            // PlacementModeGroupControl
            // 
            resources.ApplyResources(this.PlacementModeGroupControl, "PlacementModeGroupControl");
            this.PlacementModeGroupControl.Controls.Add(this.AlignUnionsCheckEdit);
            this.PlacementModeGroupControl.Controls.Add(this.PlacementModeCheckEdit);
            this.PlacementModeGroupControl.Controls.Add(this.MinimumLengthLabelControl);
            this.PlacementModeGroupControl.Controls.Add(this.PlacementModeRadioGroup);
            this.PlacementModeGroupControl.Controls.Add(this.MinimumLengthTextEdit);
            this.PlacementModeGroupControl.Controls.Add(this.SpacingTextEdit);
            this.PlacementModeGroupControl.Controls.Add(this.SpacingLabelControl);
            this.PlacementModeGroupControl.Name = "PlacementModeGroupControl";
            // 
            // AlignUnionsCheckEdit
            // 
            resources.ApplyResources(this.AlignUnionsCheckEdit, "AlignUnionsCheckEdit");
            this.AlignUnionsCheckEdit.Name = "AlignUnionsCheckEdit";
            this.AlignUnionsCheckEdit.Properties.AutoWidth = true;
            this.AlignUnionsCheckEdit.Properties.Caption = resources.GetString("AlignUnionsCheckEdit.Properties.Caption");
            // 
            // PlacementModeCheckEdit
            // 
            resources.ApplyResources(this.PlacementModeCheckEdit, "PlacementModeCheckEdit");
            this.PlacementModeCheckEdit.Name = "PlacementModeCheckEdit";
            this.PlacementModeCheckEdit.Properties.AutoWidth = true;
            this.PlacementModeCheckEdit.Properties.Caption = resources.GetString("PlacementModeCheckEdit.Properties.Caption");
            this.PlacementModeCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // MinimumLengthLabelControl
            // 
            resources.ApplyResources(this.MinimumLengthLabelControl, "MinimumLengthLabelControl");
            this.MinimumLengthLabelControl.Name = "MinimumLengthLabelControl";
            // 
            // PlacementModeRadioGroup
            // 
            resources.ApplyResources(this.PlacementModeRadioGroup, "PlacementModeRadioGroup");
            this.PlacementModeRadioGroup.Name = "PlacementModeRadioGroup";
            // 
            // MinimumLengthTextEdit
            // 
            resources.ApplyResources(this.MinimumLengthTextEdit, "MinimumLengthTextEdit");
            this.MinimumLengthTextEdit.Name = "MinimumLengthTextEdit";
            // 
            // DeleteCouplingsGroupControl
            // 
            resources.ApplyResources(this.DeleteCouplingsGroupControl, "DeleteCouplingsGroupControl");
            this.DeleteCouplingsGroupControl.Controls.Add(this.DeleteCouplingsCheckEdit);
            this.DeleteCouplingsGroupControl.Controls.Add(this.DeleteCouplingsRadioGroup);
            this.DeleteCouplingsGroupControl.Name = "DeleteCouplingsGroupControl";
            // 
            // DeleteCouplingsCheckEdit
            // 
            resources.ApplyResources(this.DeleteCouplingsCheckEdit, "DeleteCouplingsCheckEdit");
            this.DeleteCouplingsCheckEdit.Name = "DeleteCouplingsCheckEdit";
            this.DeleteCouplingsCheckEdit.Properties.AutoWidth = true;
            this.DeleteCouplingsCheckEdit.Properties.Caption = resources.GetString("DeleteCouplingsCheckEdit.Properties.Caption");
            this.DeleteCouplingsCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // DeleteCouplingsRadioGroup
            // 
            resources.ApplyResources(this.DeleteCouplingsRadioGroup, "DeleteCouplingsRadioGroup");
            this.DeleteCouplingsRadioGroup.Name = "DeleteCouplingsRadioGroup";
            // 
            // AutoCouplingConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DeleteCouplingsGroupControl);
            this.Controls.Add(this.PlacementModeGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "AutoCouplingConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.SpacingTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeGroupControl)).EndInit();
            this.PlacementModeGroupControl.ResumeLayout(false);
            this.PlacementModeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlignUnionsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumLengthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsGroupControl)).EndInit();
            this.DeleteCouplingsGroupControl.ResumeLayout(false);
            this.DeleteCouplingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCouplingsRadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
