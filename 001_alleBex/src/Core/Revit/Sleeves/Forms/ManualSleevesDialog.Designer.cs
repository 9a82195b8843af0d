namespace alleBex.Core.Revit.Sleeves.Forms
{
	partial class ManualSleevesDialog
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl TypeLabel;
		private DevExpress.XtraEditors.LabelControl FamilyLabel;
		private DevExpress.XtraEditors.ComboBoxEdit TypeComboBoxEdit;
		private DevExpress.XtraEditors.ComboBoxEdit FamilyComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl WidthLabel;
		private DevExpress.XtraEditors.ComboBoxEdit PredefinedRulesComboBoxEdit;
		private DevExpress.XtraEditors.TextEdit HeightTextEdit;
		private DevExpress.XtraEditors.TextEdit WidthTextEdit;
		private DevExpress.XtraEditors.LabelControl HeightLabel;
		private DevExpress.XtraEditors.LabelControl LengthLabel;
		private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
		private DevExpress.XtraEditors.CheckEdit HostNotRequiredCheckEdit;
		private DevExpress.XtraEditors.GroupControl SleeveSizeGroupControl;
		private DevExpress.XtraEditors.TextEdit LengthTextEdit;
		private DevExpress.XtraEditors.GroupControl ManualGroupControl;
		private DevExpress.XtraEditors.GroupControl LoadFromGroupControl;
		private DevExpress.XtraEditors.LabelControl HeightValueDescriptionLabelControl;
		private DevExpress.XtraEditors.LabelControl WidthValueDescriptionLabelControl;
		private DevExpress.XtraEditors.LabelControl LengthValueDescriptionLabelControl;
		private DevExpress.XtraEditors.CheckEdit EvaluateInsulationCheckEdit;
		private DevExpress.XtraEditors.GroupControl PlacementViewGroupControl;
		private DevExpress.XtraEditors.CheckEdit ForceUnfilteredViewCheckEdit;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualSleevesDialog));
			this.ManualGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.TypeLabel = new DevExpress.XtraEditors.LabelControl();
			this.FamilyLabel = new DevExpress.XtraEditors.LabelControl();
			this.TypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.FamilyComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.SleeveSizeGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.HeightValueDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.WidthValueDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.LengthValueDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.LengthTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.HeightTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.WidthTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.HeightLabel = new DevExpress.XtraEditors.LabelControl();
			this.LengthLabel = new DevExpress.XtraEditors.LabelControl();
			this.WidthLabel = new DevExpress.XtraEditors.LabelControl();
			this.HostNotRequiredCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.EvaluateInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.PredefinedRulesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			this.LoadFromGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.PlacementViewGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.ForceUnfilteredViewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.ManualGroupControl)).BeginInit();
			this.ManualGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TypeComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FamilyComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SleeveSizeGroupControl)).BeginInit();
			this.SleeveSizeGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HostNotRequiredCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EvaluateInsulationCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PredefinedRulesComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LoadFromGroupControl)).BeginInit();
			this.LoadFromGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PlacementViewGroupControl)).BeginInit();
			this.PlacementViewGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ForceUnfilteredViewCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.ManualGroupControl, "ManualGroupControl");
			this.ManualGroupControl.Controls.Add(this.TypeLabel);
			this.ManualGroupControl.Controls.Add(this.FamilyLabel);
			this.ManualGroupControl.Controls.Add(this.TypeComboBoxEdit);
			this.ManualGroupControl.Controls.Add(this.FamilyComboBoxEdit);
			this.ManualGroupControl.Name = "ManualGroupControl";

			resources.ApplyResources(this.TypeLabel, "TypeLabel");
			this.TypeLabel.Name = "TypeLabel";

			resources.ApplyResources(this.FamilyLabel, "FamilyLabel");
			this.FamilyLabel.Name = "FamilyLabel";

			resources.ApplyResources(this.TypeComboBoxEdit, "TypeComboBoxEdit");
			this.TypeComboBoxEdit.Name = "TypeComboBoxEdit";
			this.TypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TypeComboBoxEdit.Properties.Buttons"))))});

			resources.ApplyResources(this.FamilyComboBoxEdit, "FamilyComboBoxEdit");
			this.FamilyComboBoxEdit.Name = "FamilyComboBoxEdit";
			this.FamilyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("FamilyComboBoxEdit.Properties.Buttons"))))});

			resources.ApplyResources(this.SleeveSizeGroupControl, "SleeveSizeGroupControl");
			this.SleeveSizeGroupControl.Controls.Add(this.HeightValueDescriptionLabelControl);
			this.SleeveSizeGroupControl.Controls.Add(this.WidthValueDescriptionLabelControl);
			this.SleeveSizeGroupControl.Controls.Add(this.LengthValueDescriptionLabelControl);
			this.SleeveSizeGroupControl.Controls.Add(this.LengthTextEdit);
			this.SleeveSizeGroupControl.Controls.Add(this.HeightTextEdit);
			this.SleeveSizeGroupControl.Controls.Add(this.WidthTextEdit);
			this.SleeveSizeGroupControl.Controls.Add(this.HeightLabel);
			this.SleeveSizeGroupControl.Controls.Add(this.LengthLabel);
			this.SleeveSizeGroupControl.Controls.Add(this.WidthLabel);
			this.SleeveSizeGroupControl.Controls.Add(this.HostNotRequiredCheckEdit);
			this.SleeveSizeGroupControl.Controls.Add(this.EvaluateInsulationCheckEdit);
			this.SleeveSizeGroupControl.Name = "SleeveSizeGroupControl";

			resources.ApplyResources(this.HeightValueDescriptionLabelControl, "HeightValueDescriptionLabelControl");
			this.HeightValueDescriptionLabelControl.Name = "HeightValueDescriptionLabelControl";

			resources.ApplyResources(this.WidthValueDescriptionLabelControl, "WidthValueDescriptionLabelControl");
			this.WidthValueDescriptionLabelControl.Name = "WidthValueDescriptionLabelControl";

			resources.ApplyResources(this.LengthValueDescriptionLabelControl, "LengthValueDescriptionLabelControl");
			this.LengthValueDescriptionLabelControl.Name = "LengthValueDescriptionLabelControl";

			resources.ApplyResources(this.LengthTextEdit, "LengthTextEdit");
			this.LengthTextEdit.Name = "LengthTextEdit";

			resources.ApplyResources(this.HeightTextEdit, "HeightTextEdit");
			this.HeightTextEdit.Name = "HeightTextEdit";

			resources.ApplyResources(this.WidthTextEdit, "WidthTextEdit");
			this.WidthTextEdit.Name = "WidthTextEdit";

			resources.ApplyResources(this.HeightLabel, "HeightLabel");
			this.HeightLabel.Name = "HeightLabel";

			resources.ApplyResources(this.LengthLabel, "LengthLabel");
			this.LengthLabel.Name = "LengthLabel";

			resources.ApplyResources(this.WidthLabel, "WidthLabel");
			this.WidthLabel.Name = "WidthLabel";

			resources.ApplyResources(this.HostNotRequiredCheckEdit, "HostNotRequiredCheckEdit");
			this.HostNotRequiredCheckEdit.Name = "HostNotRequiredCheckEdit";
			this.HostNotRequiredCheckEdit.Properties.AutoWidth = true;
			this.HostNotRequiredCheckEdit.Properties.Caption = resources.GetString("HostNotRequiredCheckEdit.Properties.Caption");

			resources.ApplyResources(this.EvaluateInsulationCheckEdit, "EvaluateInsulationCheckEdit");
			this.EvaluateInsulationCheckEdit.Name = "EvaluateInsulationCheckEdit";
			this.EvaluateInsulationCheckEdit.Properties.AutoWidth = true;
			this.EvaluateInsulationCheckEdit.Properties.Caption = resources.GetString("EvaluateInsulationCheckEdit.Properties.Caption");

			resources.ApplyResources(this.PredefinedRulesComboBoxEdit, "PredefinedRulesComboBoxEdit");
			this.PredefinedRulesComboBoxEdit.Name = "PredefinedRulesComboBoxEdit";
			this.PredefinedRulesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PredefinedRulesComboBoxEdit.Properties.Buttons"))))});

			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.ExportImportVisible = true;
			this.ConfigurationFormAction.LogoVisible = true;
			this.ConfigurationFormAction.ImportFromFileButton.Visible = false;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
			this.ConfigurationFormAction.ShowSaveButton = false;

			resources.ApplyResources(this.LoadFromGroupControl, "LoadFromGroupControl");
			this.LoadFromGroupControl.Controls.Add(this.PredefinedRulesComboBoxEdit);
			this.LoadFromGroupControl.Name = "LoadFromGroupControl";

			resources.ApplyResources(this.PlacementViewGroupControl, "PlacementViewGroupControl");
			this.PlacementViewGroupControl.Controls.Add(this.ForceUnfilteredViewCheckEdit);
			this.PlacementViewGroupControl.Name = "PlacementViewGroupControl";

			resources.ApplyResources(this.ForceUnfilteredViewCheckEdit, "ForceUnfilteredViewCheckEdit");
			this.ForceUnfilteredViewCheckEdit.Name = "ForceUnfilteredViewCheckEdit";
			this.ForceUnfilteredViewCheckEdit.Properties.Caption = resources.GetString("ForceUnfilteredViewCheckEdit.Properties.Caption");

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PlacementViewGroupControl);
			this.Controls.Add(this.SleeveSizeGroupControl);
			this.Controls.Add(this.LoadFromGroupControl);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Controls.Add(this.ManualGroupControl);
			this.Name = "ManualSleevesDialog";
			((System.ComponentModel.ISupportInitialize)(this.ManualGroupControl)).EndInit();
			this.ManualGroupControl.ResumeLayout(false);
			this.ManualGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TypeComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FamilyComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SleeveSizeGroupControl)).EndInit();
			this.SleeveSizeGroupControl.ResumeLayout(false);
			this.SleeveSizeGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LengthTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeightTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WidthTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HostNotRequiredCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EvaluateInsulationCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PredefinedRulesComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LoadFromGroupControl)).EndInit();
			this.LoadFromGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PlacementViewGroupControl)).EndInit();
			this.PlacementViewGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ForceUnfilteredViewCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
