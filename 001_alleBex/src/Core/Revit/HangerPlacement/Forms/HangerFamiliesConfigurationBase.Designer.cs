using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.HangerPlacement.Models;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private ConfigurationFormAction ConfigurationFormAction;

        private GroupControl ProfileGroupControl;

        private protected List<HangerFamiliesConfigurationProfileBase> ConfigProfiles { get; set; }

        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar ProfileBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        private DevExpress.XtraBars.BarButtonItem NewProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem RenameProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem CopyProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem DeleteProfileButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit ProfileComboBoxEdit;

        private DevExpress.XtraBars.StandaloneBarDockControl ProfileBarDockControl;

        private GroupControl ClashSettingsGroupControl;
        private ColorEdit ClashHighlightColorEdit;

        //
        // Placement
        //

        private DevExpress.XtraTab.XtraTabPage PlacementTabPage;
        protected GroupControl CommonPlacementGroupControl;

        #region CommonPlacementGroupControl

        private protected Dictionary<HardwareSize, string> HangerSizeLookup { get; } = new Dictionary<HardwareSize, string>();

        protected CheckEdit AlignToInsulationCheckEdit;

        protected LabelControl SpacingLabelControl;
        private TextEdit SpacingTextEdit;
        protected LabelControl FromEndLabelControl;
        private TextEdit FromEndTextEdit;
        private ComboBoxEdit WidthRoundingComboBoxEdit;
        private LabelControl WidthRoundingLabelControl;

        #endregion

        protected GroupControl HangerSelectionGroupControl;

        #region HangerSelectionGroupControl

        private GroupControl HangerTypeGroupControl;
        private LabelControl HangerAttachmentLabelControl;
        private LookUpEdit HangerTypeLookUpEdit;
        private CheckEdit AutoDetectTypeCheckEdit;
        private LookUpEdit HangerAttachmentLookUpEdit;

        #endregion

        #region StrutConfigurationGroupControl

        private GroupControl StrutConfigurationGroupControl;

        private RadioGroup Tier1StrutTypeRadioGroup;
        private RadioGroup Tier2StrutTypeRadioGroup;
        private RadioGroup Tier3StrutTypeRadioGroup;
        private RadioGroup Tier4StrutTypeRadioGroup;

        private PictureEdit StrutBackToBackPictureEdit;
        private PictureEdit StrutInvertedPictureEdit;
        private PictureEdit StrutStandardPictureEdit;

        private LabelControl StrutSizeLabelControl;
        private LabelControl StrutTypeLabelControl;
        private LabelControl Tier4LabelControl;
        private LabelControl Tier3LabelControl;
        private LabelControl Tier2LabelControl;
        private LabelControl Tier1LabelControl;

        private LookUpEdit Tier4StrutSizeLookUpEdit;
        private LookUpEdit Tier3StrutSizeLookUpEdit;
        private LookUpEdit Tier2StrutSizeLookUpEdit;
        private LookUpEdit Tier1StrutSizeLookUpEdit;

        private LookUpEdit Tier1PositionLookUpEdit;
        private LookUpEdit Tier2PositionLookUpEdit;
        private LookUpEdit Tier3PositionLookUpEdit;
        private LookUpEdit Tier4PositionLookUpEdit;

        #endregion

        #region RodConfigurationGroupControl

        private GroupControl RodConfigurationGroupControl;
        private CheckEdit UseBeamClampOnOffsetCheckEdit;
        private LabelControl BeamOffsetLabelControl;
        private TextEdit BeamOffsetTextEdit;
        private LabelControl GapDistanceLabelControl;
        private TextEdit GapDistanceTextEdit;

        #endregion

        #region CenterRodGroupControl

        private GroupControl CenterRodGroupControl;
        private TextEdit CenterRodMinWidthTextEdit;
        private CheckEdit CenterRodMinWidthCheckEdit;
        private CheckEdit CenterRodAllHangerCheckEdit;
        private CheckEdit CenterRodNoneCheckEdit;

        #endregion

        private DevExpress.XtraTab.XtraTabPage CollisionDetectionTabPage;
        private GroupControl CollisionAdjustmentGroupControl;
        private LabelControl MaximumStrutLengthLabelControl;
        private TextEdit MaximumStrutLengthTextEdit;
        private LabelControl MaximumStretchLabelControl;
        private TextEdit MaximumStretchTextEdit;
        private LabelControl StretchIntervalLabelControl;
        private TextEdit StretchIntervalTextEdit;
        private LabelControl MaximumMovementLabelControl;
        private TextEdit MaximumMovementTextEdit;
        private LabelControl MovementIntervalLabelControl;
        private LabelControl ToleranceLabelControl;
        private LookUpEdit CollisionPreferenceLookUpEdit;
        private LabelControl CollisionPreferenceLabelControl;
        private CheckEdit CollisionAdjustmentCheckEdit;
        private ComboBoxEdit ToleranceComboBoxEdit;
        private TextEdit MovementIntervalTextEdit;
        protected DevExpress.XtraTab.XtraTabPage ProductOptionsTabPage;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        protected RadioGroup HangerSelectionRadioGroup;
        protected GroupControl HardwareSizeGroupControl;
        private LookUpEdit HardwareSizeLookUpEdit;
        private CheckEdit OverrideDistanceFromEndCheckEdit;
        protected LabelControl ContentPositionLabelControl;
        protected DevExpress.XtraTab.XtraTabPage FamilySettingsTabPage;
        private TextEdit FromUnionTextEdit;
        private LabelControl FromUnionLabelControl;
        private CheckEdit HighlightClashesCheckEdit;
        private Dictionary<string, string> ClashView3dSelections { get; } = new Dictionary<string, string>();

        private ComboBoxEdit ClashViewComboBoxEdit;
        private GroupControl ClashColorGroupControl;
        private GroupControl ClashViewGroupControl;

        protected override SelectionConfigurationFeatures? SelectionFeatures =>
            SelectionConfigurationFeatures.HangerPlacement;

        private bool SkipValidation { get; set; }

        private bool ShouldSkipValidation
        {
            get
            {
                if (TabControl.Enabled)
                {
                    return !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);
                }

                return false;
            }
        }

        private void OnProfileComboBoxChanging(object sender, ChangingEventArgs e)
        {
            if (!ShouldSkipValidation || SkipValidation)
            {
                SkipValidation = false;
                return;
            }

            e.Cancel |= !ValidateForm();

            if (!e.Cancel)
            {
                SaveCurrentProfileIndex();
            }
        }

        private void OnProfileComboBoxSelectionChanged(object sender, EventArgs e)
        {
            TabControl.Enabled = !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);

            HangerFamiliesConfigurationProfileBase profile = TryGetSelectedProfileIndex(out int providedIndex)
                            ? ConfigProfiles[providedIndex]
                            : CreateNewProfile();

            ApplyProfile(profile);
            OnProfileLoaded(profile);
        }

        protected void SaveCurrentProfileIndex()
        {
            var currentConfiguration = CreateProfile();
            SaveToProfile(currentConfiguration);

            if (TryGetSelectedProfileIndex(out var index))
            {
                ConfigProfiles[index] = currentConfiguration;
            }
        }

        private void RefreshProfileNames(string lookupToSelect)
        {
            var profileNames = ConfigProfiles.Select(p => p.Name).ToArray();
            ProfileComboBoxEdit.Properties.Items.Clear();
            ProfileComboBoxEdit.Properties.Items.AddRange(profileNames);
            ProfileComboBoxEdit.Properties.Sorted = true;
            ProfileComboBoxEdit.Text = profileNames.Contains(lookupToSelect) ? lookupToSelect : "";
        }

        private void OnProfileButtonItemClick(object sender, ItemClickEventArgs e)
        {
            if (!TryGetSelectedProfileIndex(out int currentlySelectedProfileIndex))
            {
                var selectionButtonItems = new BarItem[] { DeleteProfileButtonItem, RenameProfileButtonItem, CopyProfileButtonItem };

                if (selectionButtonItems.Contains(e.Item))
                {
                    return;
                }
            }

            if (e.Item == DeleteProfileButtonItem)
            {
                if (Dialogs.ConfirmLocalized(string.Format(Resources.ConfigurationFormBase_AreYouSureYouWantToDelete, ProfileGroupControl.Text),
                                             e.Item.Caption))
                {
                    ConfigProfiles.RemoveAt(currentlySelectedProfileIndex);

                    SkipValidation = true;

                    RefreshProfileNames(string.Empty);
                }

                return;
            }

            if (!ValidateForm())
                return;

            var xtraInputBoxArgs = new DevExpress.XtraEditors.XtraInputBoxArgs(
                null,
                null,
                null,
                null,
                null,
                null,
                0,
                DevExpress.Utils.DefaultBoolean.Default,
                DevExpress.XtraEditors.MessageBeepSound.None);

            xtraInputBoxArgs.Owner = this;

            xtraInputBoxArgs.Caption = e.Item.Caption;

            xtraInputBoxArgs.Showing += ShowMessageDialog;

            Action<string> action;

            if (e.Item == NewProfileButtonItem)
            {
                xtraInputBoxArgs.Prompt = string.Format(Resources.ConfigurationFormBase_InputProfileName, ProfileGroupControl.Text);

                action = new ProfileActions { OwnerConfiguration = this }.AddProfile;
            }
            else if (e.Item == RenameProfileButtonItem && !string.IsNullOrEmpty(ProfileComboBoxEdit.Text))
            {
                xtraInputBoxArgs.Prompt = string.Format(Resources.ConfigurationForm_SelectProfileName, ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                xtraInputBoxArgs.DefaultResponse = ProfileComboBoxEdit.Text;

                action = p => ConfigProfiles[currentlySelectedProfileIndex].Name = p;
            }
            else if (e.Item == CopyProfileButtonItem)
            {
                xtraInputBoxArgs.Prompt = string.Format(Resources.ConfigurationFormBase_InputProfileCopyName, ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                xtraInputBoxArgs.DefaultResponse = string.Format(Resources.ConfigurationFormBase_EnterProfileName, ProfileComboBoxEdit.Text);

                action = p => ConfigProfiles.Add(ConfigProfiles[currentlySelectedProfileIndex].Clone(p));
            }
            else
                return;

            string newName;

            while (true)
            {
                newName = DevExpress.XtraEditors.XtraInputBox.Show(xtraInputBoxArgs) as string;

                if (newName is null)
                {
                    return;
                }

                newName = newName.Trim();

                if (!ConfigProfiles.Any(p => p.Name == newName))
                {
                    break;
                }

                Dialogs.ShowError(string.Format(Resources.NameIsAlreadyInUse, ProfileGroupControl.Text),
                                  string.Empty);

                xtraInputBoxArgs.DefaultResponse = newName;
            }

            SaveCurrentProfileIndex();

            action(newName);

            RefreshProfileNames(newName);
        }

        private bool TryGetSelectedProfileIndex(out int index)
        {
            index = ConfigProfiles.FindIndex(IsSelectedProfile);
            return index >= 0;
        }

        private protected void LoadClashSettings(HangerFamiliesConfigurationDataBase data)
        {
            ClashHighlightColorEdit.Color = Color.FromArgb(data.ClashColor);

            string clashView = data.ClashView3dName;
            string clashViewText;

            if (clashView == StringResource.ReadString(21661) ||
                clashView == StringResource.ReadString(26521) ||
                clashView == StringResource.ReadString(26504))
            {
                clashViewText = ClashView3dSelections[data.ClashView3dName];
            }
            else
            {
                clashViewText = data.ClashView3dName;
            }

            ClashViewComboBoxEdit.Text = clashViewText;
        }

        private protected virtual Dictionary<ContentToBearer, string> ContentToBearerLookup { get; } = new Dictionary<ContentToBearer, string>();

        private protected virtual HangerFamiliesConfigurationProfileBase CreateNewProfile()
        {
            return null;
        }
    }
}
