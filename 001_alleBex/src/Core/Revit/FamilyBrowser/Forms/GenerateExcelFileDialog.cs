/*
 * Asks the user how subcategories are named and which separator to use, then builds a
 * FamilyBrowserExcelFileGenerator for a given output folder from those choices.
 * TryGenerateExcelFile builds the private form and runs it through Start. It then checks the
 * outcome and the folder, reads the editors and disposes the form.
 */
using System.IO;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.FamilyBrowser.Models;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.FamilyBrowser.Forms;

internal sealed class GenerateExcelFileDialog : ValidatableForm
{
	public static bool TryGenerateExcelFile
	(
		string rootFolderPath,
		string outputDirectoryPath,
		out FamilyBrowserExcelFileGenerator fileGenerator
	)
	{
		// The out value stays null on every false return, including when the output folder is
		// missing after confirmation.
		fileGenerator = null;
		GenerateExcelFileDialog form = new();

		try
		{
			form.Start(rootFolderPath);

			// Any result other than Execute returns false before any editor is read.
			if (form.FormAction != ActionType.Execute)
				return false;

			if (!Directory.Exists(outputDirectoryPath))
				return false;

			// Only the concatenate option is read; when unchecked, Folder mode is used.
			SubcategoryNamingMode namingMode =
				form.SubcategoryNamingConcatenateCheckEdit.GetValueOf<bool>()
					? SubcategoryNamingMode.Concatenate
					: SubcategoryNamingMode.Folder;
			string separator = form.SeparatorTextBox.GetValueOf<string>();
			fileGenerator = new FamilyBrowserExcelFileGenerator(outputDirectoryPath, namingMode, separator);
			return true;
		}
		finally
		{
			// Editor values must be read inside try, because the form is disposed on every path.
			form?.Dispose();
		}
	}

	protected override void Dispose
	(
		bool disposing
	)
	{
		if (disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	private System.ComponentModel.IContainer components;

	private GenerateExcelFileDialog()
	{
		this.InitializeComponent();
		this.
			SubcategoryNamingUseRootFolderCheckEdit.
			WithConnectedMutuallyExclusiveCheckedBehavior(new[] { this.SubcategoryNamingUseRootFolderCheckEdit, this.SubcategoryNamingConcatenateCheckEdit });
		// The root-folder option starts checked, so Folder is the default mode.
		this.SubcategoryNamingUseRootFolderCheckEdit.BindTo(true);
		this.SubcategoryNamingGroupControl.AddNecessityStyleChangeBehavior(new EditorsValidationNotificationLabel(), ShowAsMandatory: true);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateExcelFileDialog));
		this.SubcategoryNamingGroupControl = new DevExpress.XtraEditors.GroupControl();
		this.SubcategoryNamingConcatenateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		this.SeparatorTextBox = new DevExpress.XtraEditors.TextEdit();
		this.SubcategoryNamingUseRootFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingGroupControl)).BeginInit();
		this.SubcategoryNamingGroupControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingConcatenateCheckEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.SeparatorTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingUseRootFolderCheckEdit.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// SubcategoryNamingGroupControl
		// 
		resources.ApplyResources(this.SubcategoryNamingGroupControl, "SubcategoryNamingGroupControl");
		this.SubcategoryNamingGroupControl.Controls.Add(this.SubcategoryNamingConcatenateCheckEdit);
		this.SubcategoryNamingGroupControl.Controls.Add(this.SeparatorTextBox);
		this.SubcategoryNamingGroupControl.Controls.Add(this.SubcategoryNamingUseRootFolderCheckEdit);
		this.SubcategoryNamingGroupControl.Name = "SubcategoryNamingGroupControl";
		// 
		// SubcategoryNamingConcatenateCheckEdit
		// 
		resources.ApplyResources(this.SubcategoryNamingConcatenateCheckEdit, "SubcategoryNamingConcatenateCheckEdit");
		this.SubcategoryNamingConcatenateCheckEdit.Name = "SubcategoryNamingConcatenateCheckEdit";
		this.SubcategoryNamingConcatenateCheckEdit.Properties.AutoWidth = true;
		this.SubcategoryNamingConcatenateCheckEdit.Properties.Caption = resources.GetString("SubcategoryNamingConcatenateCheckEdit.Properties.Caption");
		this.SubcategoryNamingConcatenateCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
		// 
		// SeparatorTextBox
		// 
		resources.ApplyResources(this.SeparatorTextBox, "SeparatorTextBox");
		this.SeparatorTextBox.Name = "SeparatorTextBox";
		this.SeparatorTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SeparatorTextBox.Properties.Appearance.Font")));
		this.SeparatorTextBox.Properties.Appearance.Options.UseFont = true;
		this.SeparatorTextBox.Properties.Appearance.Options.UseTextOptions = true;
		this.SeparatorTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		// 
		// SubcategoryNamingUseRootFolderCheckEdit
		// 
		resources.ApplyResources(this.SubcategoryNamingUseRootFolderCheckEdit, "SubcategoryNamingUseRootFolderCheckEdit");
		this.SubcategoryNamingUseRootFolderCheckEdit.Name = "SubcategoryNamingUseRootFolderCheckEdit";
		this.SubcategoryNamingUseRootFolderCheckEdit.Properties.AutoWidth = true;
		this.SubcategoryNamingUseRootFolderCheckEdit.Properties.Caption = resources.GetString("SubcategoryNamingUseRootFolderCheckEdit.Properties.Caption");
		this.SubcategoryNamingUseRootFolderCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
		// 
		// ConfigurationFormAction
		// 
		resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
		this.ConfigurationFormAction.CancelButtonVisible = true;
		this.ConfigurationFormAction.OKButtonVisible = true;
		this.ConfigurationFormAction.LogoVisible = false;
		this.ConfigurationFormAction.Name = "ConfigurationFormAction";
		this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
		this.ConfigurationFormAction.ShowSaveButton = false;
		// 
		// GenerateExcelFileDialog
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.SubcategoryNamingGroupControl);
		this.Controls.Add(this.ConfigurationFormAction);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "GenerateExcelFileDialog";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingGroupControl)).EndInit();
		this.SubcategoryNamingGroupControl.ResumeLayout(false);
		this.SubcategoryNamingGroupControl.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingConcatenateCheckEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.SeparatorTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingUseRootFolderCheckEdit.Properties)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

	private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
	private DevExpress.XtraEditors.GroupControl SubcategoryNamingGroupControl;
	private DevExpress.XtraEditors.CheckEdit SubcategoryNamingConcatenateCheckEdit;
	private DevExpress.XtraEditors.CheckEdit SubcategoryNamingUseRootFolderCheckEdit;
	private DevExpress.XtraEditors.TextEdit SeparatorTextBox;
}
