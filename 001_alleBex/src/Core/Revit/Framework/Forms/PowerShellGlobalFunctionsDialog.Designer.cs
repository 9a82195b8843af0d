using System.Windows.Forms;

namespace alleBex.Core.Revit.Framework.Forms
{
    partial class PowerShellGlobalFunctionsDialog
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerShellGlobalFunctionsDialog));
            this.MainSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.UserDefinedFunctionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.UserDefinedFunctionsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.UserDefinedFunctionsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.SystemFunctionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SystemFunctionsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.SystemFunctionsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl.Panel1)).BeginInit();
            this.MainSplitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl.Panel2)).BeginInit();
            this.MainSplitContainerControl.Panel2.SuspendLayout();
            this.MainSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFunctionsGroupControl)).BeginInit();
            this.UserDefinedFunctionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFunctionsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemFunctionsGroupControl)).BeginInit();
            this.SystemFunctionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemFunctionsMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // MainSplitContainerControl
            // 
            this.MainSplitContainerControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.MainSplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.MainSplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainerControl.Horizontal = false;
            this.MainSplitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.MainSplitContainerControl.Name = "MainSplitContainerControl";
            this.MainSplitContainerControl.Panel1.Controls.Add(this.UserDefinedFunctionsGroupControl);
            this.MainSplitContainerControl.Panel1.Text = "Panel1";
            this.MainSplitContainerControl.Panel2.Controls.Add(this.SystemFunctionsGroupControl);
            this.MainSplitContainerControl.Panel2.Text = "Panel2";
            this.MainSplitContainerControl.Size = new System.Drawing.Size(568, 507);
            this.MainSplitContainerControl.SplitterPosition = 263;
            this.MainSplitContainerControl.TabIndex = 0;
            this.MainSplitContainerControl.Text = "splitContainerControl1";
            // 
            // UserDefinedFunctionsGroupControl
            // 
            this.UserDefinedFunctionsGroupControl.Controls.Add(this.UserDefinedFunctionsLabelControl);
            this.UserDefinedFunctionsGroupControl.Controls.Add(this.UserDefinedFunctionsMemoEdit);
            this.UserDefinedFunctionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserDefinedFunctionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.UserDefinedFunctionsGroupControl.Name = "UserDefinedFunctionsGroupControl";
            this.UserDefinedFunctionsGroupControl.Size = new System.Drawing.Size(568, 263);
            this.UserDefinedFunctionsGroupControl.TabIndex = 0;
            this.UserDefinedFunctionsGroupControl.Text = "User Defined Functions Script";
            // 
            // UserDefinedFunctionsLabelControl
            // 
            this.UserDefinedFunctionsLabelControl.Location = new System.Drawing.Point(29, 28);
            this.UserDefinedFunctionsLabelControl.Name = "UserDefinedFunctionsLabelControl";
            this.UserDefinedFunctionsLabelControl.Size = new System.Drawing.Size(510, 13);
            this.UserDefinedFunctionsLabelControl.TabIndex = 1;
            this.UserDefinedFunctionsLabelControl.Text = "Enter your user defined function definitions below only. Keep it simple and avoid " +
    "anything that needs Admin privileges.";
            // 
            // UserDefinedFunctionsMemoEdit
            // 
            this.UserDefinedFunctionsMemoEdit.Location = new System.Drawing.Point(2, 47);
            this.UserDefinedFunctionsMemoEdit.Name = "UserDefinedFunctionsMemoEdit";
            this.UserDefinedFunctionsMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("UserDefinedFunctionsMemoEdit.Properties.Appearance.Font")));
            this.UserDefinedFunctionsMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.UserDefinedFunctionsMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.UserDefinedFunctionsMemoEdit.Properties.WordWrap = false;
            this.UserDefinedFunctionsMemoEdit.Size = new System.Drawing.Size(564, 214);
            this.UserDefinedFunctionsMemoEdit.TabIndex = 0;
            // 
            // SystemFunctionsGroupControl
            // 
            this.SystemFunctionsGroupControl.Controls.Add(this.SystemFunctionsLabelControl);
            this.SystemFunctionsGroupControl.Controls.Add(this.SystemFunctionsMemoEdit);
            this.SystemFunctionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemFunctionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.SystemFunctionsGroupControl.Name = "SystemFunctionsGroupControl";
            this.SystemFunctionsGroupControl.Size = new System.Drawing.Size(568, 238);
            this.SystemFunctionsGroupControl.TabIndex = 0;
            this.SystemFunctionsGroupControl.Text = "System Functions Script";
            // 
            // SystemFunctionsLabelControl
            // 
            this.SystemFunctionsLabelControl.Location = new System.Drawing.Point(29, 28);
            this.SystemFunctionsLabelControl.Name = "SystemFunctionsLabelControl";
            this.SystemFunctionsLabelControl.Size = new System.Drawing.Size(122, 13);
            this.SystemFunctionsLabelControl.TabIndex = 1;
            this.SystemFunctionsLabelControl.Text = "This script is read-only.";
            // 
            // SystemFunctionsMemoEdit
            // 
            this.SystemFunctionsMemoEdit.Location = new System.Drawing.Point(2, 47);
            this.SystemFunctionsMemoEdit.Name = "SystemFunctionsMemoEdit";
            this.SystemFunctionsMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SystemFunctionsMemoEdit.Properties.Appearance.Font")));
            this.SystemFunctionsMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.SystemFunctionsMemoEdit.Properties.ReadOnly = true;
            this.SystemFunctionsMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SystemFunctionsMemoEdit.Properties.WordWrap = false;
            this.SystemFunctionsMemoEdit.Size = new System.Drawing.Size(564, 188);
            this.SystemFunctionsMemoEdit.TabIndex = 0;
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.AllowDrop = true;
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.ConfigurationFormAction.Location = new System.Drawing.Point(0, 0);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(568, 26);
            this.ConfigurationFormAction.TabIndex = 1;
            // 
            // PowerShellGlobalFunctionsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 533);
            this.Controls.Add(this.MainSplitContainerControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PowerShellGlobalFunctionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PowerShell Configuration Data";
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl.Panel1)).EndInit();
            this.MainSplitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl.Panel2)).EndInit();
            this.MainSplitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainerControl)).EndInit();
            this.MainSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFunctionsGroupControl)).EndInit();
            this.UserDefinedFunctionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFunctionsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemFunctionsGroupControl)).EndInit();
            this.SystemFunctionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SystemFunctionsMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl UserDefinedFunctionsGroupControl;
        private DevExpress.XtraEditors.SplitContainerControl MainSplitContainerControl;
        private DevExpress.XtraEditors.GroupControl SystemFunctionsGroupControl;
        private DevExpress.XtraEditors.MemoEdit UserDefinedFunctionsMemoEdit;
        private DevExpress.XtraEditors.MemoEdit SystemFunctionsMemoEdit;
        private DevExpress.XtraEditors.LabelControl UserDefinedFunctionsLabelControl;
        private DevExpress.XtraEditors.LabelControl SystemFunctionsLabelControl;
        private UI.ConfigurationFormAction ConfigurationFormAction;
    }
}
