using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    // The members of the hanger families form that its other pieces use but none defines: the
    // constructor that builds and wires the form, the hanger type list, the profile list and the
    // settings shared by every profile.
    internal partial class HangerFamiliesConfigurationBase
    {
        /// <summary>
        /// Builds the form: the designer controls, the option lists of the editors, the tool tips,
        /// the profile bar and the handlers that load and keep the selected profile.
        /// </summary>
        protected HangerFamiliesConfigurationBase()
        {
            ConfigProfiles = new List<HangerFamiliesConfigurationProfileBase>();
            HangerTypes = LoadHangerTypes();

            InitializeComponent();

            // The option lists: each editor shows the texts of its enum's values.
            HangerLabelBinder binder = new HangerLabelBinder
            {
                Owner = this,
                strutSizeLookup = OptionTexts<TrapezeHangerStrutSize>(),
                collisionPreferenceLookup = OptionTexts<CollisionAdjustments>(),
            };
            new[] { Tier1StrutSizeLookUpEdit, Tier2StrutSizeLookUpEdit, Tier3StrutSizeLookUpEdit, Tier4StrutSizeLookUpEdit }
                .ToList().ForEach(binder.BindStrutSizeLookup);
            foreach (HardwareSize size in Enum.GetValues(typeof(HardwareSize)))
            {
                HangerSizeLookup[size] = Resources.GetOptionText(size);
            }
            ControlExtensions.BindLookUpItems(HardwareSizeLookUpEdit.Properties, HangerSizeLookup, HardwareSizeGroupControl.Text, StringHolder.Text);
            ControlExtensions.BindLookUpItems(HangerAttachmentLookUpEdit.Properties, OptionTexts<TrapezeHangerAttachment>(), HangerAttachmentLabelControl.Text, StringHolder.Text);
            ControlExtensions.BindLookUpItems(CollisionPreferenceLookUpEdit.Properties, binder.collisionPreferenceLookup, CollisionPreferenceLabelControl.Text, StringHolder.Text);
            new[] { Tier1StrutTypeRadioGroup, Tier2StrutTypeRadioGroup, Tier3StrutTypeRadioGroup, Tier4StrutTypeRadioGroup }
                .ToList().ForEach(group => FillRadioGroup<StrutType>(group));
            FillRadioGroup<HangerContentSelection>(HangerSelectionRadioGroup);
            PopulateHangerTypes(HangerTypeLookUpEdit);

            // The center rod options are told apart by the option each one carries.
            CenterRodNoneCheckEdit.Tag = RodCenterOption.None;
            CenterRodAllHangerCheckEdit.Tag = RodCenterOption.All;
            CenterRodMinWidthCheckEdit.Tag = RodCenterOption.MinimumWidth;

            // The clash views that are named by a fixed key are shown by their text.
            foreach (string key in new[] { StringResource.ReadString(21661), StringResource.ReadString(26521), StringResource.ReadString(26504) })
            {
                if (!ClashView3dSelections.ContainsKey(key))
                {
                    ClashView3dSelections.Add(key, key);
                }
            }
            ClashViewComboBoxEdit.Properties.Items.AddRange(ClashView3dSelections.Values.Distinct().ToArray());

            // Tool tips name the label of the value they explain.
            ValidateSpacingLabel(SpacingTextEdit);
            ValidateFromEndLabel(FromEndTextEdit);
            ValidateFromUnionLabel(FromUnionTextEdit);
            ValidateGapDistanceLabel(GapDistanceTextEdit);
            ValidateBeamOffsetLabel(BeamOffsetTextEdit);
            ValidateCenterRodMinWidthCheck(CenterRodMinWidthTextEdit);
            ValidateToleranceLabel(ToleranceComboBoxEdit);
            ValidateMovementIntervalLabel(MovementIntervalTextEdit);
            ValidateMaximumMovementLabel(MaximumMovementTextEdit);
            ValidateStretchIntervalLabel(StretchIntervalTextEdit);
            ValidateMaximumStretchLabel(MaximumStretchTextEdit);
            ValidateMaximumStrutLengthLabel(MaximumStrutLengthTextEdit);
            new BaseControl[] { CollisionPreferenceLookUpEdit, CollisionPreferenceLabelControl }.ToList().ForEach(binder.SetCollisionToolTips);

            // The profile bar: captions name the profile group, clicks add, rename, copy or delete.
            BarButtonItem[] profileButtons = { NewProfileButtonItem, RenameProfileButtonItem, CopyProfileButtonItem, DeleteProfileButtonItem };
            profileButtons.ToList().ForEach(BindProfileGroupButton);
            profileButtons.ToList().ForEach(BindItemClickHandler);

            ProfileComboBoxEdit.EditValueChanging += OnProfileComboBoxChanging;
            ProfileComboBoxEdit.SelectedIndexChanged += OnProfileComboBoxSelectionChanged;
            ProfileComboBoxEdit.Validated += ProfileComboBoxEdit_Validated;
            AutoDetectTypeCheckEdit.CheckedChanged += OnAutoDetectTypeCheckedChanged;
            CenterRodMinWidthCheckEdit.CheckedChanged += OnCenterRodMinWidthCheckedChanged;

            // The rules of the selected profile.
            Validator.AddRule(IsFromUnionValid, string.Format(Resources.FromUnionRangeMessage, FromUnionLabelControl.Text, SpacingLabelControl.Text));
            Validator.AddRule(() => !IsAutoDetectSelection() || !string.IsNullOrEmpty(HangerTypeLookUpEdit.Text) || AutoDetectTypeCheckEdit.Checked,
                string.Format(Resources.HangerTypeRequiredMessage, HangerTypeGroupControl.Text));

            TabControl.Enabled = false;
            Load += (sender, e) =>
            {
                // The content positions are named by the derived form, which sets them only after
                // this constructor, so they are bound once the form loads.
                new[] { Tier1PositionLookUpEdit, Tier2PositionLookUpEdit, Tier3PositionLookUpEdit, Tier4PositionLookUpEdit }
                    .ToList().ForEach(edit => ControlExtensions.BindLookUpItems(edit.Properties, ContentToBearerLookup, ContentPositionLabelControl.Text, StringHolder.Text));
                if (DirtyTracker != null)
                {
                    AddChangeCheck(() => HasUnsavedChanges);
                }
            };
        }

        private sealed partial class HangerLabelBinder
        {
            public HangerFamiliesConfigurationBase Owner;

            public Dictionary<TrapezeHangerStrutSize, string> strutSizeLookup;

            public Dictionary<CollisionAdjustments, string> collisionPreferenceLookup;
        }

        /// <summary>
        /// The hanger family types of the document, by unique id, with their names to show.
        /// </summary>
        private protected List<KeyValuePair<string, string>> HangerTypes { get; }

        /// <summary>
        /// The profiles of the configuration. Setting it shows the new list and selects its first
        /// profile.
        /// </summary>
        private protected List<HangerFamiliesConfigurationProfileBase> Profiles
        {
            get => ConfigProfiles;
            set
            {
                ConfigProfiles = value ?? new List<HangerFamiliesConfigurationProfileBase>();
                SkipValidation = true;
                RefreshProfileNames(ConfigProfiles.Select(profile => profile.Name).OrderBy(name => name).FirstOrDefault() ?? string.Empty);
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Set when a change to the profiles is not seen by the dirty tracker (a renamed profile).
        /// </summary>
        private protected bool HasUnsavedChanges { get; set; }

        private static List<KeyValuePair<string, string>> LoadHangerTypes()
        {
            Document document = DocumentProvider.Document;
            if (document == null)
            {
                return new List<KeyValuePair<string, string>>();
            }
            return HangerPlacementBase.GetHangerFamilySymbols(document, false, false, false)
                .Select(symbol => new KeyValuePair<string, string>(symbol.UniqueId, symbol.FamilyName + ": " + symbol.Name))
                .ToList();
        }

        private static Dictionary<T, string> OptionTexts<T>() where T : struct, Enum =>
            Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(value => value, value => Resources.GetOptionText(value));

        private static void FillRadioGroup<T>(RadioGroup group) where T : struct, Enum
        {
            group.Properties.Items.Clear();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                group.Properties.Items.Add(new RadioGroupItem(value, Resources.GetOptionText(value)));
            }
        }

        private bool IsRodCenterOption(CheckEdit checkEdit, HangerFamiliesConfigurationProfileBase profile) =>
            new RodCenterChecker { value = profile }.IsRodCenterOption(checkEdit);

        /// <summary>
        /// The profile name box takes the form's icon.
        /// </summary>
        private void ShowMessageDialog(object sender, XtraMessageShowingArgs e)
        {
            e.Form.Icon = Icon;
        }

        /// <summary>
        /// The clash view the clash detection of the selected profile runs in: the one named, when
        /// none is chosen yet.
        /// </summary>
        private void AssignClashDetectionCommandExecute(string clashViewName)
        {
            if (string.IsNullOrEmpty(ClashViewComboBoxEdit.Text) && !string.IsNullOrEmpty(clashViewName))
            {
                ClashViewComboBoxEdit.Text = clashViewName;
            }
        }

        private void ProfileComboBoxEdit_Validated(object sender, EventArgs e)
        {
            Validator.Validate();
        }

        /// <summary>
        /// Writes the settings shared by every profile (clash color and clash view) into the data.
        /// </summary>
        private protected void FillDataFromShared(HangerFamiliesConfigurationDataBase data)
        {
            data.ClashHighlightColor = ColorTranslator.ToHtml(ClashHighlightColorEdit.Color);
            KeyValuePair<string, string> view = ClashView3dSelections.FirstOrDefault(pair => pair.Value == ClashViewComboBoxEdit.Text);
            data.ClashView3dName = view.Key ?? ClashViewComboBoxEdit.Text;
        }

        /// <summary>
        /// Keeps what the form shows of the selected profile in the profile list.
        /// </summary>
        private protected void PersistSharedState()
        {
            if (!string.IsNullOrEmpty(ProfileComboBoxEdit.Text))
            {
                SaveCurrentProfileIndex();
            }
        }

        /// <summary>
        /// Shows the settings shared by every profile.
        /// </summary>
        private protected void LoadSharedState(HangerFamiliesConfigurationDataBase data)
        {
            LoadClashSettings(data);
        }
    }
}
