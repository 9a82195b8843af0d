using DevExpress.XtraEditors;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting.Forms
{
	internal sealed partial class SelectFromDataTableDialog : ValidatableForm
	{
		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromDataTableDialog));
			ConfigurationFormAction = new ConfigurationFormAction();
			DataGridControl = new DevExpress.XtraGrid.GridControl();
			DataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			InstructionsLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(DataGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(DataGridView)).BeginInit();
			SuspendLayout();
			//
			// ConfigurationFormAction
			//
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			ConfigurationFormAction.ApplyButton.Enabled = false;
			ConfigurationFormAction.Cancel_Button.Enabled = true;
			ConfigurationFormAction.LogoVisible = false;
			ConfigurationFormAction.Name = "ConfigurationFormAction";
			ConfigurationFormAction.OKButton.Enabled = true;
			ConfigurationFormAction.RestoreDefaultButton.Enabled = false;
			//
			// DataGridControl
			//
			resources.ApplyResources(DataGridControl, "DataGridControl");
			DataGridControl.MainView = DataGridView;
			DataGridControl.Name = "DataGridControl";
			DataGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									   DataGridView });
			//
			// DataGridView
			//
			DataGridView.GridControl = DataGridControl;
			DataGridView.Name = "DataGridView";
			//
			// InstructionsLabelControl
			//
			resources.ApplyResources(InstructionsLabelControl, "InstructionsLabelControl");
			InstructionsLabelControl.Appearance.Options.UseTextOptions = true;
			InstructionsLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			InstructionsLabelControl.Name = "InstructionsLabelControl";
			//
			// SelectFromDataTableDialog
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(InstructionsLabelControl);
			Controls.Add(DataGridControl);
			Controls.Add(ConfigurationFormAction);
			Name = "SelectFromDataTableDialog";
			((System.ComponentModel.ISupportInitialize)(DataGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(DataGridView)).EndInit();
			ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private ConfigurationFormAction ConfigurationFormAction;
		private DevExpress.XtraGrid.GridControl DataGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView DataGridView;
		private DevExpress.XtraEditors.LabelControl InstructionsLabelControl;
	}
}
