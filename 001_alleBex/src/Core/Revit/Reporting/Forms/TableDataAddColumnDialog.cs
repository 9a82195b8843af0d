/*
 * Shows a modal dialog that asks for a column name and a data type, and hands both back through
 * out parameters when the user confirms with OK. ShowAddColumnDialog creates the form, fills both
 * editors with the starting values, shows it and disposes it. The constructor fills the type
 * lookup from TableDataDialog.TypeNamesLookup and attaches a validator to each editor.
 */
using System.Linq;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed class TableDataAddColumnDialog : ValidatableForm
    {
        private System.ComponentModel.IContainer components;

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;

        private DevExpress.XtraEditors.TextEdit NameTextEdit;

        private DevExpress.XtraEditors.LabelControl NameLabelControl;

        private DevExpress.XtraEditors.LabelControl DataTypeLabelControl;

        private DevExpress.XtraEditors.LookUpEdit DataTypeLookUpEdit;
        /// <summary>
        /// Private, so instances come only from ShowAddColumnDialog.
        /// </summary>
        private TableDataAddColumnDialog()
        {
            InitializeComponent();

            // Lookup keys are the Type objects and the display text is Item2 of each value, so
            // EditValue holds a Type.
            ControlExtensions.BindLookUpItems<System.Type>(
                (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)DataTypeLookUpEdit.Properties,
                TableDataDialog.TypeNamesLookup.ToDictionary(
                    kv => kv.Key,
                    kv => kv.Value.Item2),
                null,
                StringHolder.Text
            );

            Load += TableDataAddColumnDialog_Load;

            Validator.CreateEditValidator<DevExpress.XtraEditors.TextEdit>(NameTextEdit, NameLabelControl);
            Validator.CreateEditValidator<DevExpress.XtraEditors.LookUpEdit>(DataTypeLookUpEdit, DataTypeLabelControl);
        }

        /// <summary>
        /// Returns true only on OK; on any other result both outputs stay null.
        /// </summary>
        public static bool ShowAddColumnDialog(DevExpress.XtraEditors.XtraForm owner, string caption, string name, System.Type dataType, out string resultName, out System.Type resultDataType)
        {
            resultName = null;
            resultDataType = null;

            using (var instance = new TableDataAddColumnDialog())
            {
                ControlExtensions.InitializeForm(instance, caption, owner, true);
                instance.NameTextEdit.Text = name;
                instance.DataTypeLookUpEdit.EditValue = dataType;

                // The results are read here, inside the using block, before the form is disposed.
                if (instance.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    resultName = instance.NameTextEdit.Text.ToStringNullIfEmptyOrWhiteSpaces();
                    // This cast holds because every lookup key is a Type.
                    resultDataType = (System.Type)instance.DataTypeLookUpEdit.EditValue;
                    return true;
                }

                return false;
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TableDataAddColumnDialog));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            NameLabelControl = new DevExpress.XtraEditors.LabelControl();
            DataTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            DataTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DataTypeLookUpEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.OKButton.Enabled = true;
            ConfigurationFormAction.Cancel_Button.Enabled = true;
            ConfigurationFormAction.RestoreDefaultButton.Enabled = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // NameTextEdit
            // 
            resources.ApplyResources(NameTextEdit, "NameTextEdit");
            NameTextEdit.Name = "NameTextEdit";
            // 
            // NameLabelControl
            // 
            resources.ApplyResources(NameLabelControl, "NameLabelControl");
            NameLabelControl.Name = "NameLabelControl";
            // 
            // DataTypeLabelControl
            // 
            resources.ApplyResources(DataTypeLabelControl, "DataTypeLabelControl");
            DataTypeLabelControl.Name = "DataTypeLabelControl";
            // 
            // DataTypeLookUpEdit
            // 
            resources.ApplyResources(DataTypeLookUpEdit, "DataTypeLookUpEdit");
            DataTypeLookUpEdit.Name = "DataTypeLookUpEdit";
            DataTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // TableDataAddColumnDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(DataTypeLookUpEdit);
            Controls.Add(DataTypeLabelControl);
            Controls.Add(NameLabelControl);
            Controls.Add(NameTextEdit);
            Controls.Add(ConfigurationFormAction);
            Name = "TableDataAddColumnDialog";
            ((System.ComponentModel.ISupportInitialize)(NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DataTypeLookUpEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void TableDataAddColumnDialog_Load(object sender, System.EventArgs e)
        {
            // The name editor takes focus when the form loads.
            NameTextEdit.Focus();
        }
    }
}
