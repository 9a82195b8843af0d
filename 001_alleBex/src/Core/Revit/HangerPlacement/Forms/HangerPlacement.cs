/*
 * A DevExpress WinForms dialog that collects hanger placement settings: a configuration profile, a
 * placement mode, where hanger rods attach and a collision detection flag. The Configuration
 * property reads these settings from the controls into a HangerPlacementConfigurationData and
 * writes them back. Profiles come from the supplied getHangerFamiliesConfiguration delegate, and
 * LoadData can reload them after the openHangerFamiliesConfiguration delegate has run. The rod
 * attachment check edits act as one radio group, and their Tags carry the RodLengthOption values
 * that Configuration converts in both directions. A group type based profile disables two of those
 * options, and a validator rule can demand structure or linked model attachment.
 */
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
	internal sealed class HangerPlacement : ValidatableForm, IConfigurationProvider<HangerPlacementConfigurationData>, ICommandInfo
	{
		#region Constructors

		public HangerPlacement(Func<HangerFamiliesConfigurationDataBase> getHangerFamiliesConfiguration, Func<DialogResult> openHangerFamiliesConfiguration)
		{
			InitializeComponent();

			GetHangerFamiliesConfiguration = getHangerFamiliesConfiguration;
			OpenHangerFamiliesConfiguration = openHangerFamiliesConfiguration;

			// LoadData calls GetHangerFamiliesConfiguration, so it has to run after both delegates
			// are stored; called earlier, it would invoke a null delegate.
			LoadData();

			Shown += HangerPlacement_Shown;

			ControlExtensions.SetUnitMask(AttachToBelowLevelTextEdit.Properties, DocumentProvider.Document, SpecTypeId.Length);

			PlacementModeRadioGroup.Properties.ItemsLayout = RadioGroupItemsLayout.Column;
			PlacementModeRadioGroup.Properties.Items.Clear();
			PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.Single, Properties.Resources.MultiRunActionModes_Single));
			PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.Multiple, Properties.Resources.MultiRunActionModes_Multiple));
			PlacementModeRadioGroup.Properties.Items.Add(new RadioGroupItem(MultiRunActionModes.Continuous, Properties.Resources.MultiRunActionModes_Continuous));

			// Giving every check edit in the group the same RadioGroupIndex makes them mutually
			// exclusive. The Configuration getter relies on exactly one of them being checked,
			// because it takes the First checked edit.
			AttachRodToGroupControl.Controls.OfType<CheckEdit>()
				.ForEach(checkEdit => checkEdit.Properties.RadioGroupIndex = 1);

			new (CheckEdit checkEdit, BaseControl control)[]
			{
				(AttachToLinkedModelCheckEdit, LinkedModelLookUpEdit),
				(AttachToReferencePlaneCheckEdit, ReferencePlaneLookUpEdit),
				(AttachToBelowLevelCheckEdit, AttachToBelowLevelTextEdit)
			}.ForEach(pair =>
			{
				// Each dependent editor starts disabled and afterwards follows the Checked state
				// of its check edit.
				pair.control.Enabled = false;
				pair.checkEdit.CheckedChanged += (sender, e) => pair.control.Enabled = pair.checkEdit.Checked;
			});

			// Every CheckEdit inside AttachRodToGroupControl needs a Tag set here, because the
			// Configuration setter unboxes each enabled edit's Tag to RodLengthOption and the
			// getter returns the checked edit's Tag.
			new (CheckEdit checkEdit, object option)[]
			{
				(AttachToLinkedModelCheckEdit, RodLengthOption.ToStructureLink),
				(AttachToStructureCheckEdit, RodLengthOption.ToStructureAbove),
				(AttachToReferencePlaneCheckEdit, RodLengthOption.ToReferencePlane),
				(AttachToBelowLevelCheckEdit, RodLengthOption.DistanceBelowLevelAbove)
			}.ForEach(pair => pair.checkEdit.Tag = pair.option);

			// Each link title is used as both key and display text, so EditValue holds the title
			// string that the getter casts to string.
			ControlExtensions.BindLookUpItems(
				LinkedModelLookUpEdit.Properties,
				RevitExtensions2.GetLinksByTitle(DocumentProvider.Document).ToDictionary(link => link.Key, link => link.Key),
				Properties.Resources.LinkedModelLookUpEditNullText,
				string.Empty);

			ControlExtensions.BindReferencePlanes(ReferencePlaneLookUpEdit.Properties, true, DocumentProvider.Document, ViewHolder.CurrentView);

			new BaseControl[] { AttachToBelowLevelCheckEdit, AttachToBelowLevelTextEdit }
				.ForEach(control => ControlExtensions.ShowToolTip(control, DefaultToolTipController, AttachToBelowLevelCheckEdit, Array.Empty<string>()));

			// The designer caption is a format string, and its placeholder is filled with the
			// configuration command's name.
			UseEnhancedCollisionDetectionCheckEdit.Text
				= string.Format(UseEnhancedCollisionDetectionCheckEdit.Text, new OpenHangerFamiliesConfigurationCommand().CommandName);

			Validator.CreateEditValidator(ProfileComboBoxEdit, LabelRegistry.StatusLabel)
				.RequireNotEmptyLocalized(ProfileGroupControl.Text);

			// Each dependent editor is validated together with its check edit through
			// AddCheckRule, and it is reported as empty under the check edit's caption.
			Validator.CreateEditValidator(AttachToBelowLevelTextEdit, LabelRegistry.StatusLabel)
				.AddCheckRule(AttachToBelowLevelCheckEdit, true)
				.RequireNotEmptyLocalized(AttachToBelowLevelCheckEdit.Text);

			Validator.CreateEditValidator(LinkedModelLookUpEdit, LabelRegistry.StatusLabel)
				.AddCheckRule(AttachToLinkedModelCheckEdit, true)
				.RequireNotEmptyLocalized(AttachToLinkedModelCheckEdit.Text);

			Validator.CreateEditValidator(ReferencePlaneLookUpEdit, LabelRegistry.StatusLabel)
				.AddCheckRule(AttachToReferencePlaneCheckEdit, true)
				.RequireNotEmptyLocalized(AttachToReferencePlaneCheckEdit.Text);

			// ValidateProfileAttachment adds a rule that spans several controls; it returns a
			// message when the check fails and null when it passes.
			Validator.AddRule(ValidateProfileAttachment);
		}

		#endregion

		#region Properties & Fields - Non-Public

		/// <summary>
		/// Profiles are keyed by profile name; ToDictionary throws if two profiles share a name.
		/// </summary>
		private Dictionary<string, HangerFamiliesConfigurationProfileBase> Profiles { get; set; }

		private Func<HangerFamiliesConfigurationDataBase> GetHangerFamiliesConfiguration { get; }

		private Func<DialogResult> OpenHangerFamiliesConfiguration { get; }

		#endregion

		#region Methods - Non-Public

		protected override SelectionConfigurationFeatures? SelectionFeatures
			=> SelectionConfigurationFeatures.HangerPlacement;

		public override bool IsEnabled => true;

		public override DialogResult ShowConfigurationDialog() => OpenHangerFamiliesConfiguration();

		/// <summary>
		/// Rebuilds the profile list and keeps the current choice when it still exists. For
		/// example, if "A" is selected and the reload returns "A" and "B", "A" stays selected; if
		/// "A" is gone, the text stays empty and the not-empty validator reports the profile.
		/// </summary>
		public override void LoadData()
		{
			HangerFamiliesConfigurationDataBase hangerFamiliesConfigurationData
				= GetHangerFamiliesConfiguration();

			string selectedProfileName = ProfileComboBoxEdit.Text;

			Profiles
				= hangerFamiliesConfigurationData.GetProfiles().ToDictionary(profile => profile.Name, profile => profile);

			ProfileComboBoxEdit.Text = "";
			ProfileComboBoxEdit.Properties.Items.Clear();

			ProfileComboBoxEdit.Properties.Items.AddRange(Profiles.Keys.ToArray());

			ProfileComboBoxEdit.Properties.Sorted = true;

			if (ProfileComboBoxEdit.Properties.Items.Contains(selectedProfileName))
				ProfileComboBoxEdit.Text = selectedProfileName;
		}

		/// <summary>
		/// Does nothing when the text names no known profile. For a group type based profile it
		/// disables the linked model and below level options, and moves the selection to structure
		/// if either of them was checked.
		/// </summary>
		private void ProfileComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Profiles.TryGetValue(ProfileComboBoxEdit.Text, out HangerFamiliesConfigurationProfileBase profile))
				return;

			bool isTypeBasedPlacement
				= profile.PlacementType == HangerPlacementType.GroupTypeBased;

			AttachToBelowLevelCheckEdit.Enabled = !isTypeBasedPlacement;
			AttachToLinkedModelCheckEdit.Enabled = !isTypeBasedPlacement;

			if (isTypeBasedPlacement && (AttachToBelowLevelCheckEdit.Checked || AttachToLinkedModelCheckEdit.Checked))
				AttachToStructureCheckEdit.Checked = true;
		}

		/// <summary>
		/// Shows a notice when no profiles were loaded. The notice names the configuration command,
		/// which is where profiles are created.
		/// </summary>
		private void HangerPlacement_Shown(object sender, EventArgs e)
		{
			if (ProfileComboBoxEdit.Properties.Items.Count == 0)
				Dialogs.ShowNotice(
					string.Format(Properties.Resources.HangerPlacementNoProfilesMessage, ProfileGroupControl.Text, new OpenHangerFamiliesConfigurationCommand().CommandName),
					string.Empty);
		}

		/// <summary>
		/// The rule fails only for a known group type based profile that requires structure
		/// attachment while neither linked model nor structure is checked. For example, with such a
		/// profile and the reference plane option checked, the formatted message is returned.
		/// </summary>
		private string ValidateProfileAttachment()
		{
			if (Profiles.TryGetValue(ProfileComboBoxEdit.Text, out HangerFamiliesConfigurationProfileBase profile)
				&& profile.PlacementType == HangerPlacementType.GroupTypeBased
				&& profile.RequiresStructureAttachment
				&& !AttachToLinkedModelCheckEdit.Checked
				&& !AttachToStructureCheckEdit.Checked)
				return string.Format(
					Properties.Resources.HangerPlacementStructureAttachmentRequiredMessage,
					AttachRodToGroupControl.Text,
					AttachToLinkedModelCheckEdit.Text,
					AttachToStructureCheckEdit.Text,
					ProfileGroupControl.Text);

			return null;
		}

		/// <summary>
		/// The getter casts PlacementModeRadioGroup.EditValue to MultiRunActionModes and unboxes
		/// AttachToBelowLevelTextEdit.EditValue as a double, so both editors must hold values of
		/// those types. Empty lookups are stored as empty strings.
		/// </summary>
		public HangerPlacementConfigurationData Configuration
		{
			get
			{
				HangerPlacementConfigurationData result = new HangerPlacementConfigurationData();

				result.ProfileName = ProfileComboBoxEdit.Text;
				result.PlacementMode = (MultiRunActionModes) PlacementModeRadioGroup.EditValue;

				IEnumerable<CheckEdit> attachRodToGroupControlCheckEdites = AttachRodToGroupControl.Controls.OfType<CheckEdit>();

				result.RodLengthOption = (RodLengthOption) attachRodToGroupControlCheckEdites.Where(checkEdit => checkEdit.Checked)
					.Select(checkEdit => checkEdit.Tag)
					.First();

				result.ReferenceModelName = (string) LinkedModelLookUpEdit.EditValue ?? string.Empty;

				result.ReferencePlaneName = (string) ReferencePlaneLookUpEdit.EditValue ?? string.Empty;

				result.BelowLevelOffset = (double) AttachToBelowLevelTextEdit.EditValue;

				result.UseEnhancedCollisionDetection = UseEnhancedCollisionDetectionCheckEdit.Checked;

				return result;
			}
			set
			{
				// Setting the profile text first raises SelectedIndexChanged, which enables or
				// disables the rod options before the enabled options are searched below.
				ProfileComboBoxEdit.Text = value.ProfileName;
				PlacementModeRadioGroup.EditValue = value.PlacementMode;
				
				// Only enabled options are searched. With a group type based profile the linked
				// model and below level options are disabled, so a saved value naming either falls
				// back to structure; the profile must be applied before this runs.
				IEnumerable<CheckEdit> attachRodToGroupControlCheckEdites = AttachRodToGroupControl.Controls.OfType<CheckEdit>()
					.Where(radioButton => radioButton.Enabled);

				(attachRodToGroupControlCheckEdites.FirstOrDefault(checkEdit => (RodLengthOption) checkEdit.Tag == value.RodLengthOption)
					?? AttachToStructureCheckEdit).Checked = true;

				LinkedModelLookUpEdit.EditValue = value.ReferenceModelName;

				ReferencePlaneLookUpEdit.EditValue = value.ReferencePlaneName;
				AttachToBelowLevelTextEdit.EditValue = value.BelowLevelOffset;

				UseEnhancedCollisionDetectionCheckEdit.Checked = value.UseEnhancedCollisionDetection;
			}
		}

		/// <summary>
		/// Title, IconResource and HelpLink each create a new command instance to read its
		/// metadata.
		/// </summary>
		public string Title => new HangerPlacementCommand3().CommandName;

		public Stream IconResource => new HangerPlacementCommand3().IconResource;

		public string HelpLink => new HangerPlacementCommand3().HelpUrl;

		/// <summary>
		/// Disposes the designer component container and then the base form.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerPlacement));
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			this.PlacementModeGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.PlacementModeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.AttachRodToGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.LinkedModelLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.AttachToBelowLevelTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.AttachToBelowLevelCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.AttachToStructureCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.AttachToReferencePlaneCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.AttachToLinkedModelCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.ReferencePlaneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.TabControl = new DevExpress.XtraTab.XtraTabControl();
			this.PlacementTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.ProfileGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.ProfileComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.OptionsTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.UseEnhancedCollisionDetectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.PlacementModeGroupControl)).BeginInit();
			this.PlacementModeGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachRodToGroupControl)).BeginInit();
			this.AttachRodToGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LinkedModelLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToBelowLevelTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToBelowLevelCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToStructureCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToReferencePlaneCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToLinkedModelCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReferencePlaneLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.PlacementTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).BeginInit();
			this.ProfileGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).BeginInit();
			this.OptionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UseEnhancedCollisionDetectionCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ConfigurationFormAction
			// 
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.ApplyButtonVisible = false;
			this.ConfigurationFormAction.ExportImportVisible = false;
			this.ConfigurationFormAction.LogoVisible = false;
			this.ConfigurationFormAction.ShowSaveButton = false;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.TakeOwnershipVisible = false;
			// 
			// PlacementModeGroupControl
			// 
			resources.ApplyResources(this.PlacementModeGroupControl, "PlacementModeGroupControl");
			this.PlacementModeGroupControl.Controls.Add(this.PlacementModeRadioGroup);
			this.PlacementModeGroupControl.Name = "PlacementModeGroupControl";
			// 
			// PlacementModeRadioGroup
			// 
			resources.ApplyResources(this.PlacementModeRadioGroup, "PlacementModeRadioGroup");
			this.PlacementModeRadioGroup.Name = "PlacementModeRadioGroup";
			// 
			// AttachRodToGroupControl
			// 
			resources.ApplyResources(this.AttachRodToGroupControl, "AttachRodToGroupControl");
			this.AttachRodToGroupControl.Controls.Add(this.LinkedModelLookUpEdit);
			this.AttachRodToGroupControl.Controls.Add(this.AttachToBelowLevelTextEdit);
			this.AttachRodToGroupControl.Controls.Add(this.AttachToBelowLevelCheckEdit);
			this.AttachRodToGroupControl.Controls.Add(this.AttachToStructureCheckEdit);
			this.AttachRodToGroupControl.Controls.Add(this.AttachToReferencePlaneCheckEdit);
			this.AttachRodToGroupControl.Controls.Add(this.AttachToLinkedModelCheckEdit);
			this.AttachRodToGroupControl.Controls.Add(this.ReferencePlaneLookUpEdit);
			this.AttachRodToGroupControl.Name = "AttachRodToGroupControl";
			// 
			// LinkedModelLookUpEdit
			// 
			resources.ApplyResources(this.LinkedModelLookUpEdit, "LinkedModelLookUpEdit");
			this.LinkedModelLookUpEdit.Name = "LinkedModelLookUpEdit";
			this.LinkedModelLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LinkedModelLookUpEdit.Properties.Buttons"))))});
			// 
			// AttachToBelowLevelTextEdit
			// 
			resources.ApplyResources(this.AttachToBelowLevelTextEdit, "AttachToBelowLevelTextEdit");
			this.AttachToBelowLevelTextEdit.Name = "AttachToBelowLevelTextEdit";
			this.AttachToBelowLevelTextEdit.ToolTipController = this.DefaultToolTipController;
			// 
			// AttachToBelowLevelCheckEdit
			// 
			resources.ApplyResources(this.AttachToBelowLevelCheckEdit, "AttachToBelowLevelCheckEdit");
			this.AttachToBelowLevelCheckEdit.Name = "AttachToBelowLevelCheckEdit";
			this.AttachToBelowLevelCheckEdit.Properties.AutoWidth = true;
			this.AttachToBelowLevelCheckEdit.Properties.Caption = resources.GetString("AttachToBelowLevelCheckEdit.Properties.Caption");
			this.AttachToBelowLevelCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.AttachToBelowLevelCheckEdit.ToolTipController = this.DefaultToolTipController;
			// 
			// AttachToStructureCheckEdit
			// 
			resources.ApplyResources(this.AttachToStructureCheckEdit, "AttachToStructureCheckEdit");
			this.AttachToStructureCheckEdit.Name = "AttachToStructureCheckEdit";
			this.AttachToStructureCheckEdit.Properties.AutoWidth = true;
			this.AttachToStructureCheckEdit.Properties.Caption = resources.GetString("AttachToStructureCheckEdit.Properties.Caption");
			this.AttachToStructureCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.AttachToStructureCheckEdit.ToolTipController = this.DefaultToolTipController;
			// 
			// AttachToReferencePlaneCheckEdit
			// 
			resources.ApplyResources(this.AttachToReferencePlaneCheckEdit, "AttachToReferencePlaneCheckEdit");
			this.AttachToReferencePlaneCheckEdit.Name = "AttachToReferencePlaneCheckEdit";
			this.AttachToReferencePlaneCheckEdit.Properties.AutoWidth = true;
			this.AttachToReferencePlaneCheckEdit.Properties.Caption = resources.GetString("AttachToReferencePlaneCheckEdit.Properties.Caption");
			this.AttachToReferencePlaneCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			// 
			// AttachToLinkedModelCheckEdit
			// 
			resources.ApplyResources(this.AttachToLinkedModelCheckEdit, "AttachToLinkedModelCheckEdit");
			this.AttachToLinkedModelCheckEdit.Name = "AttachToLinkedModelCheckEdit";
			this.AttachToLinkedModelCheckEdit.Properties.AutoWidth = true;
			this.AttachToLinkedModelCheckEdit.Properties.Caption = resources.GetString("AttachToLinkedModelCheckEdit.Properties.Caption");
			this.AttachToLinkedModelCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			// 
			// ReferencePlaneLookUpEdit
			// 
			resources.ApplyResources(this.ReferencePlaneLookUpEdit, "ReferencePlaneLookUpEdit");
			this.ReferencePlaneLookUpEdit.Name = "ReferencePlaneLookUpEdit";
			this.ReferencePlaneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ReferencePlaneLookUpEdit.Properties.Buttons"))))});
			// 
			// TabControl
			// 
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedTabPage = this.PlacementTabPage;
			this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PlacementTabPage,
            this.OptionsTabPage});
			// 
			// PlacementTabPage
			// 
			this.PlacementTabPage.Controls.Add(this.ProfileGroupControl);
			this.PlacementTabPage.Controls.Add(this.PlacementModeGroupControl);
			this.PlacementTabPage.Name = "PlacementTabPage";
			resources.ApplyResources(this.PlacementTabPage, "PlacementTabPage");
			// 
			// ProfileGroupControl
			// 
			resources.ApplyResources(this.ProfileGroupControl, "ProfileGroupControl");
			this.ProfileGroupControl.Controls.Add(this.ProfileComboBoxEdit);
			this.ProfileGroupControl.Name = "ProfileGroupControl";
			// 
			// ProfileComboBoxEdit
			// 
			resources.ApplyResources(this.ProfileComboBoxEdit, "ProfileComboBoxEdit");
			this.ProfileComboBoxEdit.Name = "ProfileComboBoxEdit";
			this.ProfileComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ProfileComboBoxEdit.Properties.Buttons"))))});
			this.ProfileComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ProfileComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ProfileComboBoxEdit_SelectedIndexChanged);
			// 
			// OptionsTabPage
			// 
			this.OptionsTabPage.Controls.Add(this.UseEnhancedCollisionDetectionCheckEdit);
			this.OptionsTabPage.Controls.Add(this.AttachRodToGroupControl);
			this.OptionsTabPage.Name = "OptionsTabPage";
			resources.ApplyResources(this.OptionsTabPage, "OptionsTabPage");
			// 
			// UseEnhancedCollisionDetectionCheckEdit
			// 
			resources.ApplyResources(this.UseEnhancedCollisionDetectionCheckEdit, "UseEnhancedCollisionDetectionCheckEdit");
			this.UseEnhancedCollisionDetectionCheckEdit.Name = "UseEnhancedCollisionDetectionCheckEdit";
			this.UseEnhancedCollisionDetectionCheckEdit.Properties.AutoWidth = true;
			this.UseEnhancedCollisionDetectionCheckEdit.Properties.Caption = resources.GetString("UseEnhancedCollisionDetectionCheckEdit.Properties.Caption");
			// 
			// HangerPlacement
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.ConfigurationFormAction);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HangerPlacement";
			((System.ComponentModel.ISupportInitialize)(this.PlacementModeGroupControl)).EndInit();
			this.PlacementModeGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PlacementModeRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachRodToGroupControl)).EndInit();
			this.AttachRodToGroupControl.ResumeLayout(false);
			this.AttachRodToGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LinkedModelLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToBelowLevelTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToBelowLevelCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToStructureCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToReferencePlaneCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AttachToLinkedModelCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReferencePlaneLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.PlacementTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProfileGroupControl)).EndInit();
			this.ProfileGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProfileComboBoxEdit.Properties)).EndInit();
			this.OptionsTabPage.ResumeLayout(false);
			this.OptionsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UseEnhancedCollisionDetectionCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Holds designer-created components so that Dispose can release them. It stays null unless
		/// the designer assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private UI.ConfigurationFormAction ConfigurationFormAction;
		private DevExpress.XtraEditors.GroupControl PlacementModeGroupControl;
		private DevExpress.XtraEditors.RadioGroup PlacementModeRadioGroup;
		private DevExpress.XtraEditors.GroupControl AttachRodToGroupControl;
		private DevExpress.XtraEditors.LookUpEdit LinkedModelLookUpEdit;
		private DevExpress.XtraEditors.TextEdit AttachToBelowLevelTextEdit;
		private DevExpress.XtraEditors.CheckEdit AttachToBelowLevelCheckEdit;
		private DevExpress.XtraEditors.CheckEdit AttachToStructureCheckEdit;
		private DevExpress.XtraEditors.CheckEdit AttachToReferencePlaneCheckEdit;
		private DevExpress.XtraEditors.CheckEdit AttachToLinkedModelCheckEdit;
		private DevExpress.XtraEditors.LookUpEdit ReferencePlaneLookUpEdit;
		private DevExpress.XtraTab.XtraTabControl TabControl;
		private DevExpress.XtraTab.XtraTabPage PlacementTabPage;
		private DevExpress.XtraTab.XtraTabPage OptionsTabPage;
		private DevExpress.XtraEditors.GroupControl ProfileGroupControl;
		private DevExpress.XtraEditors.ComboBoxEdit ProfileComboBoxEdit;
		private DevExpress.XtraEditors.CheckEdit UseEnhancedCollisionDetectionCheckEdit;

		#endregion
	}
}
