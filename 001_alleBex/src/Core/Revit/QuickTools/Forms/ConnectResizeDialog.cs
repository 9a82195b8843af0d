/*
 * Shows a modal two-choice dialog and turns the picked option into a bool. PromptForAction creates
 * the form, titles it with the command name, prepares it through ControlExtensions.InitializeForm,
 * then shows it owned by the document window. InitializeComponent builds the label, the radio
 * group and the action bar, and takes each radio item's value and caption from resources. The
 * constructor preselects the first item before PromptForAction reads it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.QuickTools.Forms
{
    /// <summary>
    /// Dialog for selecting whether to connect or resize elements.
    /// </summary>
    internal sealed class ConnectResizeDialog : ValidatableForm
    {
        private global::System.ComponentModel.IContainer components;
        private global::alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private global::DevExpress.XtraEditors.LabelControl PromptLabelControl;
        private global::DevExpress.XtraEditors.RadioGroup ActionRadioGroup;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectResizeDialog"/> class.
        /// </summary>
        private ConnectResizeDialog()
        {
            InitializeComponent();
            // Preselecting the first item makes sure EditValue holds a value when OK is clicked,
            // since unboxing a null EditValue to bool would throw.
            ActionRadioGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the dialog and returns the value of the selected action.
        /// </summary>
        /// <param name="command">The command showing the dialog.</param>
        /// <returns>The value of the selected action.</returns>
        /// <exception cref="global::System.InvalidOperationException">The OK button was not clicked.</exception>
        internal static bool PromptForAction(ExternalCommandBase command)
        {
            using (var dialog = new ConnectResizeDialog())
            {
                dialog.Text = command.CommandName;
                ControlExtensions.InitializeForm(dialog, command, false);

                // Passing the owner window keeps the dialog modal over that window.
                var result = dialog.ShowDialog(DocumentProvider.OwnerWindow);

                // Any result other than OK throws, so callers must catch it to handle a dismissal.
                // Because the cancel button is hidden, closing the window is the only other way
                // out. The cast needs the resource item values to be booleans.
                return result != DialogResult.OK
                    ? throw new global::System.InvalidOperationException()
                    : (bool)dialog.ActionRadioGroup.EditValue;
            }
        }

        #pragma warning disable IDE0051

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // call from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ConnectResizeDialog));
            ConfigurationFormAction = new global::alleBex.Core.Revit.UI.ConfigurationFormAction();
            PromptLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            ActionRadioGroup = new global::DevExpress.XtraEditors.RadioGroup();

            ((global::System.ComponentModel.ISupportInitialize)(ActionRadioGroup.Properties)).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.CancelButtonVisible = false;
            ConfigurationFormAction.LogoVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = true;
            // 
            // PromptLabelControl
            // 
            resources.ApplyResources(PromptLabelControl, "PromptLabelControl");
            PromptLabelControl.Name = "PromptLabelControl";
            // 
            // ActionRadioGroup
            // 
            resources.ApplyResources(ActionRadioGroup, "ActionRadioGroup");
            ActionRadioGroup.Name = "ActionRadioGroup";
            ActionRadioGroup.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new global::DevExpress.XtraEditors.Controls.RadioGroupItem(
                    value: resources.GetObject("ActionRadioGroup.RadioButton0_0"),
                    description: resources.GetString("ActionRadioGroup.RadioButton0_1")),
                new global::DevExpress.XtraEditors.Controls.RadioGroupItem(
                    value: resources.GetObject("ActionRadioGroup.RadioButton1_0"),
                    description: resources.GetString("ActionRadioGroup.RadioButton1_1")),
            });
            // 
            // ConnectResizeDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ActionRadioGroup);
            Controls.Add(PromptLabelControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConnectResizeDialog";

            ((global::System.ComponentModel.ISupportInitialize)(ActionRadioGroup.Properties)).EndInit();
            ResumeLayout(performLayout: false);
            PerformLayout();
        }

        #pragma warning restore IDE0051
    }
}
