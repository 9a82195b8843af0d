/*
 * Configures hanger placement on a DevExpress form that builds a service-type-to-hanger-name
 * lookup from the active document when it is constructed. Choosing a service type refills the
 * hanger list from that lookup. The radio group enables either the fabrication page or the family
 * page. Profiles are read from, and written back to, the service combo, the hanger combo and the
 * honor-single-service checkbox. The Configuration property combines shared state and the profile
 * list in one data object and splits them apart again.
 */
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
	internal sealed class HangerFamiliesConfiguration : HangerFamiliesConfigurationBase,
		IConfigurationProvider<HangerFamiliesConfigurationData>, ICommandInfo
	{
		#region Fields

		private IContainer? components;

		private Dictionary<string, string[]> serviceHangersLookup = new();

		#endregion

		#region Methods

		public HangerFamiliesConfiguration()
		{
			ContentToBearerLookup = new Dictionary<ContentToBearer, string>
			{
				[ContentToBearer.AboveBearer] = Resources.ParentPipeStructure,
				[ContentToBearer.UnderneathBearer] = Resources.ParentDuctStructure
			};

			InitializeComponent();

			// The checkbox text is a format string whose placeholders take the command name and
			// the spacing and from-end label texts, so this must run after InitializeComponent has
			// applied those resources.
			HonorSingleServiceCheckEdit.Text = string.Format(HonorSingleServiceCheckEdit.Text,
				new HangerConfigurationCommand().CommandName, SpacingLabelControl.Text, FromEndLabelControl.Text);

			// Entries are grouped by value, and each group becomes one service type key; for
			// example, entries A→X and B→X give key X with the distinct, sorted union of names
			// returned for A and B.
			serviceHangersLookup = RevitExtensions2.GetServiceNameLookup(DocumentProvider.ActiveDocument)
				.GroupBy(kvp => kvp.Value).ToDictionary(
					grp => grp.Key,
					grp => grp.SelectMany(kvp =>
							RevitExtensions2.GetServiceNames(DocumentProvider.ActiveDocument, Toggle.On, kvp.Key))
						.Distinct().OrderBy(name => name).ToArray());

			ServiceTypeComboBoxEdit.Properties.Items.Clear();
			ServiceTypeComboBoxEdit.Properties.Items.AddRange(serviceHangersLookup.Keys.OrderBy(name => name).ToArray());

			// Each service change clears the hanger text and replaces its items; a service text
			// that is not a key leaves the hanger list empty.
			ServiceTypeComboBoxEdit.SelectedIndexChanged += (_, _) =>
			{
				HangerTypeComboBoxEdit.Text = "";
				HangerTypeComboBoxEdit.Properties.Items.Clear();
				HangerTypeComboBoxEdit.Properties.Items.AddRange(
					serviceHangersLookup.GetValueOrDefault(ServiceTypeComboBoxEdit.Text, [])
				);
			};

			// Both combo boxes are validated only while fabrication content, whose page holds them,
			// is chosen, so they never block saving while hidden.
			Validator.CreateEditValidator(ServiceTypeComboBoxEdit, ServiceTypeLabelControl)
				.SetIsEnabled(() => (HangerContentSelection)HangerSelectionRadioGroup.EditValue ==
				                    HangerContentSelection.Fabrication);
			Validator.CreateEditValidator(HangerTypeComboBoxEdit, HangerTypeLabelControl)
				.SetIsEnabled(() => (HangerContentSelection)HangerSelectionRadioGroup.EditValue ==
				                    HangerContentSelection.Fabrication);
		}

		private protected override Dictionary<ContentToBearer, string> ContentToBearerLookup { get; }

		/// <summary>
		/// An EditValue that is neither Fabrication nor Family disables both pages.
		/// </summary>
		private void HangerSelectionRadioGroup_EditValueChanged(object sender, EventArgs e)
		{
			HangerContentSelection selection = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
			ProductOptionsTabPage.PageEnabled = selection == HangerContentSelection.Fabrication;
			FamilySettingsTabPage.PageEnabled = selection == HangerContentSelection.Family;
		}

		private protected override HangerFamiliesConfigurationProfileBase CreateNewProfile()
		{
			return new HangerFamiliesConfigurationProfile();
		}

		private protected override HangerFamiliesConfigurationProfileBase CreateProfile()
		{
			HangerFamiliesConfigurationProfile profile = new();
			profile.ServiceType = ServiceTypeComboBoxEdit.Text;
			profile.HangerName = HangerTypeComboBoxEdit.Text;
			profile.HonorSingleService = HonorSingleServiceCheckEdit.Checked;
			return profile;
		}

		private protected override void CopyProfile(HangerFamiliesConfigurationProfileBase profileBase,
			HangerFamiliesConfigurationProfileBase basProfileBase)
		{
			// Both arguments must be the concrete profile type, or the casts throw
			// InvalidCastException.
			ReflectionExtensions.CopyProperties((HangerFamiliesConfigurationProfile)profileBase,
				(HangerFamiliesConfigurationProfile)basProfileBase);
		}

		private protected override void OnProfileLoaded(HangerFamiliesConfigurationProfileBase profileBase)
		{
			HangerFamiliesConfigurationProfile profile = (HangerFamiliesConfigurationProfile)profileBase;
			// The hanger name is assigned after the service type because the service handler
			// clears the hanger text if it fires.
			ServiceTypeComboBoxEdit.Text = profile.ServiceType;
			HangerTypeComboBoxEdit.Text = profile.HangerName;
			HonorSingleServiceCheckEdit.Checked = profile.HonorSingleService;
		}

		public HangerFamiliesConfigurationData Configuration
		{
			get
			{
				// Every read also calls PersistSharedState, so reading this property has a side
				// effect.
				HangerFamiliesConfigurationData data = new();
				FillDataFromShared(data);
				PersistSharedState();
				// Any profile that is not the concrete type makes this cast throw.
				data.Profiles = Profiles.Cast<HangerFamiliesConfigurationProfile>().ToArray();
				return data;
			}
			set
			{
				LoadSharedState(value);
				// The incoming array is copied into a new list, so later edits to the list do not
				// touch value.Profiles.
				Profiles = value.Profiles.Cast<HangerFamiliesConfigurationProfileBase>().ToList();
			}
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose; the base class is always
		/// called.
		/// </summary>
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HangerFamiliesConfiguration));
			ServiceTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			HangerTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			ServiceTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
			HangerTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
			HonorSingleServiceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			((ISupportInitialize)CommonPlacementGroupControl).BeginInit();
			CommonPlacementGroupControl.SuspendLayout();
			AlignToInsulationCheckEdit.Properties.BeginInit();
			((ISupportInitialize)HangerSelectionGroupControl).BeginInit();
			HangerSelectionGroupControl.SuspendLayout();
			ProductOptionsTabPage.SuspendLayout();
			HangerSelectionRadioGroup.Properties.BeginInit();
			((ISupportInitialize)HardwareSizeGroupControl).BeginInit();
			FamilySettingsTabPage.SuspendLayout();
			ServiceTypeComboBoxEdit.Properties.BeginInit();
			HangerTypeComboBoxEdit.Properties.BeginInit();
			HonorSingleServiceCheckEdit.Properties.BeginInit();
			SuspendLayout();
			// 
			// CommonPlacementGroupControl
			// 
			CommonPlacementGroupControl.Controls.Add(HonorSingleServiceCheckEdit);
			CommonPlacementGroupControl.Controls.SetChildIndex(FromEndLabelControl, 0);
			CommonPlacementGroupControl.Controls.SetChildIndex(SpacingLabelControl, 0);
			CommonPlacementGroupControl.Controls.SetChildIndex(AlignToInsulationCheckEdit, 0);
			CommonPlacementGroupControl.Controls.SetChildIndex(HonorSingleServiceCheckEdit, 0);
			// 
			// ProductOptionsTabPage
			// 
			ProductOptionsTabPage.Controls.Add(HangerTypeLabelControl);
			ProductOptionsTabPage.Controls.Add(ServiceTypeLabelControl);
			ProductOptionsTabPage.Controls.Add(HangerTypeComboBoxEdit);
			ProductOptionsTabPage.Controls.Add(ServiceTypeComboBoxEdit);
			resources.ApplyResources(ProductOptionsTabPage, "ProductOptionsTabPage");
			// 
			// HangerSelectionRadioGroup
			// 
			HangerSelectionRadioGroup.EditValueChanged += HangerSelectionRadioGroup_EditValueChanged;
			// 
			// ContentPositionLabelControl
			// 
			ContentPositionLabelControl.Appearance.Font =
				(System.Drawing.Font)resources.GetObject("ContentPositionLabelControl.Appearance.Font");
			ContentPositionLabelControl.Appearance.Options.UseFont = true;
			ContentPositionLabelControl.Appearance.Options.UseTextOptions = true;
			ContentPositionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(ContentPositionLabelControl, "ContentPositionLabelControl");
			// 
			// ServiceTypeComboBoxEdit
			// 
			resources.ApplyResources(ServiceTypeComboBoxEdit, "ServiceTypeComboBoxEdit");
			ServiceTypeComboBoxEdit.Name = "ServiceTypeComboBoxEdit";
			ServiceTypeComboBoxEdit.Properties.Buttons.AddRange([
				new DevExpress.XtraEditors.Controls.EditorButton(
					(DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(
						"ServiceTypeComboBoxEdit.Properties.Buttons"))
			]);
			// 
			// HangerTypeComboBoxEdit
			// 
			resources.ApplyResources(HangerTypeComboBoxEdit, "HangerTypeComboBoxEdit");
			HangerTypeComboBoxEdit.Name = "HangerTypeComboBoxEdit";
			HangerTypeComboBoxEdit.Properties.Buttons.AddRange([
				new DevExpress.XtraEditors.Controls.EditorButton(
					(DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(
						"HangerTypeComboBoxEdit.Properties.Buttons"))
			]);
			// 
			// ServiceTypeLabelControl
			// 
			resources.ApplyResources(ServiceTypeLabelControl, "ServiceTypeLabelControl");
			ServiceTypeLabelControl.Name = "ServiceTypeLabelControl";
			// 
			// HangerTypeLabelControl
			// 
			resources.ApplyResources(HangerTypeLabelControl, "HangerTypeLabelControl");
			HangerTypeLabelControl.Name = "HangerTypeLabelControl";
			// 
			// HonorSingleServiceCheckEdit
			// 
			resources.ApplyResources(HonorSingleServiceCheckEdit, "HonorSingleServiceCheckEdit");
			HonorSingleServiceCheckEdit.Name = "HonorSingleServiceCheckEdit";
			HonorSingleServiceCheckEdit.Properties.AutoWidth = true;
			HonorSingleServiceCheckEdit.Properties.Caption =
				resources.GetString("HonorSingleServiceCheckEdit.Properties.Caption");
			// 
			// HangerPlacementConfigurationControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "HangerPlacementConfigurationControl";
			((ISupportInitialize)CommonPlacementGroupControl).EndInit();
			CommonPlacementGroupControl.ResumeLayout(false);
			CommonPlacementGroupControl.PerformLayout();
			AlignToInsulationCheckEdit.Properties.EndInit();
			((ISupportInitialize)HangerSelectionGroupControl).EndInit();
			HangerSelectionGroupControl.ResumeLayout(false);
			ProductOptionsTabPage.ResumeLayout(false);
			ProductOptionsTabPage.PerformLayout();
			HangerSelectionRadioGroup.Properties.EndInit();
			((ISupportInitialize)HardwareSizeGroupControl).EndInit();
			FamilySettingsTabPage.ResumeLayout(false);
			ServiceTypeComboBoxEdit.Properties.EndInit();
			HangerTypeComboBoxEdit.Properties.EndInit();
			HonorSingleServiceCheckEdit.Properties.EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		internal DevExpress.XtraEditors.CheckEdit HonorSingleServiceCheckEdit;

		private DevExpress.XtraEditors.LabelControl HangerTypeLabelControl;
		private DevExpress.XtraEditors.LabelControl ServiceTypeLabelControl;
		private DevExpress.XtraEditors.ComboBoxEdit ServiceTypeComboBoxEdit;
		private DevExpress.XtraEditors.ComboBoxEdit HangerTypeComboBoxEdit;
	}
}
