namespace alleBex.Core.Revit.UI
{
    partial class MajExportOptionsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MajExportOptionsUserControl));
            StatusComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            IncludeDynamicHolesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            StatusLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)StatusComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IncludeDynamicHolesCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // StatusComboBoxEdit
            // 
            StatusComboBoxEdit.Location = new System.Drawing.Point(117, 73);
            StatusComboBoxEdit.Name = "StatusComboBoxEdit";
            StatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            StatusComboBoxEdit.Size = new System.Drawing.Size(201, 20);
            StatusComboBoxEdit.TabIndex = 0;
            StatusComboBoxEdit.ToolTip = "Status";
            // 
            // IncludeDynamicHolesCheckEdit
            // 
            IncludeDynamicHolesCheckEdit.Location = new System.Drawing.Point(118, 31);
            IncludeDynamicHolesCheckEdit.Name = "IncludeDynamicHolesCheckEdit";
            IncludeDynamicHolesCheckEdit.Properties.AutoWidth = true;
            IncludeDynamicHolesCheckEdit.Properties.Caption = "Include Hole Definitions";
            IncludeDynamicHolesCheckEdit.Size = new System.Drawing.Size(146, 19);
            IncludeDynamicHolesCheckEdit.TabIndex = 1;
            IncludeDynamicHolesCheckEdit.ToolTip = "If unchecked dynamic holes, such as talking holes, will be excluded";
            // 
            // StatusLabelControl
            // 
            StatusLabelControl.Location = new System.Drawing.Point(48, 76);
            StatusLabelControl.Name = "StatusLabelControl";
            StatusLabelControl.Size = new System.Drawing.Size(33, 13);
            StatusLabelControl.TabIndex = 2;
            StatusLabelControl.Text = "Status:";
            // 
            // MajExportOptionsUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(StatusComboBoxEdit);
            Controls.Add(IncludeDynamicHolesCheckEdit);
            Controls.Add(StatusLabelControl);
            Name = "MajExportOptionsUserControl";
            ((System.ComponentModel.ISupportInitialize)StatusComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)IncludeDynamicHolesCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit StatusComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit IncludeDynamicHolesCheckEdit;
        private DevExpress.XtraEditors.LabelControl StatusLabelControl;
    }
}
