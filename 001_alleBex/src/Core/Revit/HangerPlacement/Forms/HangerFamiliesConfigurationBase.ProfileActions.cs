/*
 * Holds small helpers nested in the hanger families configuration form. One binds the strut size
 * lookup and builds the collision tooltip. One adds, renames and duplicates entries in
 * ConfigProfiles, and its two fields must be set before any call. The other two are predicates: a
 * profile name prefix test and a check edit test against a profile's center rod mode.
 */
using DevExpress.XtraEditors;
using alleBex.RevitUI.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using alleBex.Core.DataBaseIntegration;
using DevExpress.Utils;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        private sealed partial class HangerLabelBinder
        {
            internal void BindStrutSizeLookup(LookUpEdit lookUpEdit)
            {
                ControlExtensions.BindLookUpItems<TrapezeHangerStrutSize>(lookUpEdit.Properties, strutSizeLookup, Owner.StrutSizeLabelControl.Text, StringHolder.Text);
            }

            internal void SetCollisionToolTips(BaseControl control)
            {
                // Lines appear in this order: the three collision preference texts, then the
                // colorizer value and the two interval labels.
                string[] lines = new[]
                {
                    collisionPreferenceLookup[CollisionAdjustments.MoveBackThenStretch],
                    collisionPreferenceLookup[CollisionAdjustments.StretchThenMoveBack],
                    collisionPreferenceLookup[CollisionAdjustments.MoveBack],
                    ColorizerSettingsKey.Value,
                    Owner.MovementIntervalLabelControl.Text,
                    Owner.StretchIntervalLabelControl.Text
                };

                // The tooltip is shown through the owner's shared DefaultToolTipController and
                // goes with the collision preference label.
                ControlExtensions.ShowToolTip(control, Owner.DefaultToolTipController, Owner.CollisionPreferenceLabelControl, lines);
            }
        }

        internal sealed class ProfileActions
        {
            public HangerFamiliesConfigurationBase OwnerConfiguration;
            /// <summary>
            /// Must be a valid position in ConfigProfiles before RenameSelectedProfile or
            /// DuplicateSelectedProfile is called, since both index with it directly.
            /// </summary>
            public int currentlySelectedProfileIndex;

            internal void AddProfile(string name)
            {
                HangerFamiliesConfigurationProfileBase newProfile = OwnerConfiguration.CreateNewProfile();
                newProfile.Name = name;
                // The new profile is appended at the end, so an existing selected index still
                // points at the same profile.
                OwnerConfiguration.ConfigProfiles.Add(newProfile);
            }

            internal void RenameSelectedProfile(string name)
            {
                OwnerConfiguration.ConfigProfiles[currentlySelectedProfileIndex].Name = name;
                OwnerConfiguration.HasUnsavedChanges = true;
            }

            internal void DuplicateSelectedProfile(string name)
            {
                HangerFamiliesConfigurationProfileBase newProfile = OwnerConfiguration.CreateNewProfile();
                // The copy's name is set afterwards, so the given name replaces whatever
                // CopyProfile carries over from the source.
                OwnerConfiguration.CopyProfile(OwnerConfiguration.ConfigProfiles[currentlySelectedProfileIndex], newProfile);
                newProfile.Name = name;
                OwnerConfiguration.ConfigProfiles.Add(newProfile);
            }
        }

        internal sealed class ProfileNameMatcher
        {
            public string newName;

            internal bool MatchesName(HangerFamiliesConfigurationProfileBase profile)
            {
                // The match is by ordinal prefix, so newName "Profile" matches both "Profile" and
                // "Profile 2".
                return StringExtensions.StartsWithOrdinal(profile.Name, newName);
            }
        }

        internal sealed class RodCenterChecker
        {
            public HangerFamiliesConfigurationProfileBase value;

            internal bool IsRodCenterOption(CheckEdit checkEdit)
            {
                // The tag is unboxed to RodCenterOption, so a tag holding anything else throws
                // instead of returning false.
                return (RodCenterOption)checkEdit.Tag == value.CenterRodMode;
            }
        }
    }
}
