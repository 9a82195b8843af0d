namespace alleBex.Core.Revit.ProductInfo.Forms
{
	sealed partial class NotificationConfigurationDialog
	{
		private System.ComponentModel.IContainer components = null;
		private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
		private DevExpress.XtraEditors.SpinEdit IntervalCheckSpinEdit;
		private DevExpress.XtraEditors.SimpleButton UpdateNotificationsButton;
		private DevExpress.XtraEditors.GroupControl NotificationsGroupControl;
		private DevExpress.XtraEditors.CheckEdit ShowPopupsCheckEdit;
		private DevExpress.XtraEditors.GroupControl IndicatorGroupControl;
		private DevExpress.XtraEditors.CheckEdit IncludeNormalPopupCheckEdit;
		private DevExpress.XtraEditors.CheckEdit IncludeNormalIndicatorCheckEdit;
		private DevExpress.XtraEditors.LabelControl IntervalCheckLabelControl;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationConfigurationDialog));
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			this.IntervalCheckSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.UpdateNotificationsButton = new DevExpress.XtraEditors.SimpleButton();
			this.NotificationsGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.IncludeNormalPopupCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.ShowPopupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.IndicatorGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.IncludeNormalIndicatorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.IntervalCheckLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.IntervalCheckSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NotificationsGroupControl)).BeginInit();
			this.NotificationsGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncludeNormalPopupCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShowPopupsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IndicatorGroupControl)).BeginInit();
			this.IndicatorGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncludeNormalIndicatorCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ConfigurationFormAction
			// 
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.ExportToFileButton.Visible = false;
			this.ConfigurationFormAction.LogoVisible = false;
			this.ConfigurationFormAction.ImportFromFileButton.Visible = false;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
			this.ConfigurationFormAction.ShowSaveButton = false;
			// 
			// IntervalCheckSpinEdit
			// 
			resources.ApplyResources(this.IntervalCheckSpinEdit, "IntervalCheckSpinEdit");
			this.IntervalCheckSpinEdit.Name = "IntervalCheckSpinEdit";
			this.IntervalCheckSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("IntervalCheckSpinEdit.Properties.Buttons"))))});
			this.IntervalCheckSpinEdit.Properties.MaxValue = new decimal(new int[] {
			24,
			0,
			0,
			0});
			this.IntervalCheckSpinEdit.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// UpdateNotificationsButton
			// 
			resources.ApplyResources(this.UpdateNotificationsButton, "UpdateNotificationsButton");
			this.UpdateNotificationsButton.Name = "UpdateNotificationsButton";
			this.UpdateNotificationsButton.Click += new System.EventHandler(this.OnUpdateNotifications);
			// 
			// NotificationsGroupControl
			// 
			resources.ApplyResources(this.NotificationsGroupControl, "NotificationsGroupControl");
			this.NotificationsGroupControl.Controls.Add(this.IncludeNormalPopupCheckEdit);
			this.NotificationsGroupControl.Controls.Add(this.ShowPopupsCheckEdit);
			this.NotificationsGroupControl.Name = "NotificationsGroupControl";
			// 
			// IncludeNormalPopupCheckEdit
			// 
			resources.ApplyResources(this.IncludeNormalPopupCheckEdit, "IncludeNormalPopupCheckEdit");
			this.IncludeNormalPopupCheckEdit.Name = "IncludeNormalPopupCheckEdit";
			this.IncludeNormalPopupCheckEdit.Properties.AutoWidth = true;
			this.IncludeNormalPopupCheckEdit.Properties.Caption = resources.GetString("IncludeNormalPopupCheckEdit.Properties.Caption");
			// 
			// ShowPopupsCheckEdit
			// 
			resources.ApplyResources(this.ShowPopupsCheckEdit, "ShowPopupsCheckEdit");
			this.ShowPopupsCheckEdit.Name = "ShowPopupsCheckEdit";
			this.ShowPopupsCheckEdit.Properties.AutoWidth = true;
			this.ShowPopupsCheckEdit.Properties.Caption = resources.GetString("ShowPopupsCheckEdit.Properties.Caption");
			// 
			// IndicatorGroupControl
			// 
			resources.ApplyResources(this.IndicatorGroupControl, "IndicatorGroupControl");
			this.IndicatorGroupControl.Controls.Add(this.IncludeNormalIndicatorCheckEdit);
			this.IndicatorGroupControl.Name = "IndicatorGroupControl";
			// 
			// IncludeNormalIndicatorCheckEdit
			// 
			resources.ApplyResources(this.IncludeNormalIndicatorCheckEdit, "IncludeNormalIndicatorCheckEdit");
			this.IncludeNormalIndicatorCheckEdit.Name = "IncludeNormalIndicatorCheckEdit";
			this.IncludeNormalIndicatorCheckEdit.Properties.AutoWidth = true;
			this.IncludeNormalIndicatorCheckEdit.Properties.Caption = resources.GetString("IncludeNormalIndicatorCheckEdit.Properties.Caption");
			// 
			// IntervalCheckLabelControl
			// 
			resources.ApplyResources(this.IntervalCheckLabelControl, "IntervalCheckLabelControl");
			this.IntervalCheckLabelControl.Name = "IntervalCheckLabelControl";
			// 
			// NotificationConfigurationDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IntervalCheckLabelControl);
			this.Controls.Add(this.IndicatorGroupControl);
			this.Controls.Add(this.NotificationsGroupControl);
			this.Controls.Add(this.UpdateNotificationsButton);
			this.Controls.Add(this.IntervalCheckSpinEdit);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Name = "NotificationConfigurationDialog";
			((System.ComponentModel.ISupportInitialize)(this.IntervalCheckSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NotificationsGroupControl)).EndInit();
			this.NotificationsGroupControl.ResumeLayout(false);
			this.NotificationsGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncludeNormalPopupCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShowPopupsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IndicatorGroupControl)).EndInit();
			this.IndicatorGroupControl.ResumeLayout(false);
			this.IndicatorGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncludeNormalIndicatorCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
