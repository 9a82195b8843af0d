namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    sealed partial class SelectionFilterSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterSettings));

            this.NetworkLocationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.NetworkLocationBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.NetworkLocationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.InfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.OptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ResetViewHotKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ResetViewHotKeyLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationGroupControl)).BeginInit();
            this.NetworkLocationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
            this.OptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResetViewHotKeyTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.NetworkLocationGroupControl, "NetworkLocationGroupControl");
            this.NetworkLocationGroupControl.Controls.Add(this.NetworkLocationBrowseButton);
            this.NetworkLocationGroupControl.Controls.Add(this.NetworkLocationTextEdit);
            this.NetworkLocationGroupControl.Controls.Add(this.InfoLabelControl);
            this.NetworkLocationGroupControl.Name = "NetworkLocationGroupControl";
            resources.ApplyResources(this.NetworkLocationBrowseButton, "NetworkLocationBrowseButton");
            this.NetworkLocationBrowseButton.Name = "NetworkLocationBrowseButton";
            resources.ApplyResources(this.NetworkLocationTextEdit, "NetworkLocationTextEdit");
            this.NetworkLocationTextEdit.Name = "NetworkLocationTextEdit";
            this.InfoLabelControl.Appearance.Options.UseTextOptions = true;
            this.InfoLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.InfoLabelControl, "InfoLabelControl");
            this.InfoLabelControl.Name = "InfoLabelControl";
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.OKButton.Enabled = true;
            this.ConfigurationFormAction.ApplyButton.Enabled = false;
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.RestoreDefaultButton.Enabled = false;
            this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            resources.ApplyResources(this.OptionsGroupControl, "OptionsGroupControl");
            this.OptionsGroupControl.Controls.Add(this.ResetViewHotKeyTextEdit);
            this.OptionsGroupControl.Controls.Add(this.ResetViewHotKeyLabelControl);
            this.OptionsGroupControl.Name = "OptionsGroupControl";
            resources.ApplyResources(this.ResetViewHotKeyTextEdit, "ResetViewHotKeyTextEdit");
            this.ResetViewHotKeyTextEdit.Name = "ResetViewHotKeyTextEdit";
            resources.ApplyResources(this.ResetViewHotKeyLabelControl, "ResetViewHotKeyLabelControl");
            this.ResetViewHotKeyLabelControl.Name = "ResetViewHotKeyLabelControl";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OptionsGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.NetworkLocationGroupControl);
            this.Name = "SelectionFilterSettings";
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationGroupControl)).EndInit();
            this.NetworkLocationGroupControl.ResumeLayout(false);
            this.NetworkLocationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).EndInit();
            this.OptionsGroupControl.ResumeLayout(false);
            this.OptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResetViewHotKeyTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl NetworkLocationGroupControl;
        private DevExpress.XtraEditors.SimpleButton NetworkLocationBrowseButton;
        private DevExpress.XtraEditors.TextEdit NetworkLocationTextEdit;
        private DevExpress.XtraEditors.LabelControl InfoLabelControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl OptionsGroupControl;
        private DevExpress.XtraEditors.LabelControl ResetViewHotKeyLabelControl;
        private DevExpress.XtraEditors.TextEdit ResetViewHotKeyTextEdit;
    }
}
