/*
 * Event handlers and helpers for the hanger families configuration form. They enable or disable
 * editors from check boxes, fill the hanger type look-up, and show tooltips through the shared
 * tooltip controller. They also format and wire up profile bar buttons and answer questions about
 * the current hanger selection, profile and clash view. Several results depend on values read from
 * ResourceData rather than on literal constants.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Extensions;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        /// <summary>
        /// The check state, turned into 0 or 1, is compared with an integer read from resource
        /// data, so that stored value decides which check state enables the hanger type look-up.
        /// </summary>
        private void OnAutoDetectTypeCheckedChanged(object sender, EventArgs b)
        {
            HangerTypeLookUpEdit.Enabled = (AutoDetectTypeCheckEdit.Checked ? 1 : 0) == ResourceData.ReadInt32(40748);
        }

        private void OnCenterRodMinWidthCheckedChanged(object sender, EventArgs b)
        {
            CenterRodMinWidthTextEdit.Enabled = CenterRodMinWidthCheckEdit.Checked;
        }

        /// <summary>
        /// HangerTypes must be assigned before this runs, because its Count is read to size the
        /// drop-down so every type is listed. The display and value member names come from string
        /// resources.
        /// </summary>
        private void PopulateHangerTypes(LookUpEdit box)
        {
            box.Properties.DataSource = HangerTypes;
            box.Properties.DisplayMember = StringResource.ReadString(4462);
            box.Properties.ValueMember = StringResource.ReadString(4469);
            box.Properties.DropDownRows = HangerTypes.Count;
        }

        /// <summary>
        /// Each of these Validate helpers anchors a tooltip for the given control on one specific
        /// label or check edit, passing no extra strings.
        /// </summary>
        private void ValidateSpacingLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, SpacingLabelControl, Array.Empty<string>());

        private void ValidateFromEndLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, FromEndLabelControl, Array.Empty<string>());

        private void ValidateFromUnionLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, FromUnionLabelControl, Array.Empty<string>());

        private void ValidateGapDistanceLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, GapDistanceLabelControl, Array.Empty<string>());

        private void ValidateBeamOffsetLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, BeamOffsetLabelControl, Array.Empty<string>());

        private void ValidateCenterRodMinWidthCheck(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, CenterRodMinWidthCheckEdit, Array.Empty<string>());

        private void ValidateToleranceLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, ToleranceLabelControl, Array.Empty<string>());

        private void ValidateMovementIntervalLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MovementIntervalLabelControl, Array.Empty<string>());

        private void ValidateMaximumMovementLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MaximumMovementLabelControl, Array.Empty<string>());

        private void ValidateStretchIntervalLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, StretchIntervalLabelControl, Array.Empty<string>());

        private void ValidateMaximumStretchLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MaximumStretchLabelControl, Array.Empty<string>());

        private void ValidateMaximumStrutLengthLabel(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MaximumStrutLengthLabelControl, Array.Empty<string>());

        /// <summary>
        /// The current caption is treated as a format string with the profile group text as
        /// argument {0}. A brace that is not a valid placeholder makes string.Format throw.
        /// </summary>
        private void BindProfileGroupButton(BarButtonItem @bar) =>
            @bar.Caption = string.Format(@bar.Caption, ProfileGroupControl.Text);

        /// <summary>
        /// Every call adds another subscription, so binding the same item twice runs
        /// OnProfileButtonItemClick twice per click.
        /// </summary>
        private void BindItemClickHandler(BarButtonItem item) =>
            item.ItemClick += new ItemClickEventHandler(OnProfileButtonItemClick);

        /// <summary>
        /// The clash-detection command is reassigned from StringHolder text first. Then profile
        /// validation runs as though the profile combo box had just been validated.
        /// </summary>
        private void OnProfileSelectionChanged(object sender, EventArgs b)
        {
            AssignClashDetectionCommandExecute(StringHolder.Text);
            ProfileComboBoxEdit_Validated(ProfileComboBoxEdit, EventArgs.Empty);
        }

        /// <summary>
        /// A null result from GetNullableDouble counts as 0. The value is valid when it is at least
        /// a lower bound read from resources and below spacing divided by a resource divisor. Below
        /// that bound, the result is whether a stored integer is nonzero.
        /// </summary>
        private bool IsFromUnionValid()
        {
            if (FromUnionTextEdit.EditValue.GetNullableDouble().GetValueOrDefault() >= ResourceData.ReadDouble(40752))
                return FromUnionTextEdit.EditValue.GetNullableDouble().GetValueOrDefault() < SpacingTextEdit.EditValue.GetNullableDouble().GetValueOrDefault() / ResourceData.ReadDouble(40760);
            return ResourceData.ReadInt32(40768) != 0;
        }

        /// <summary>
        /// When the radio group holds the resource-selected content kind, the auto-detect check
        /// state is compared as 0 or 1. Otherwise a stored integer decides the result.
        /// </summary>
        private bool IsAutoDetectSelection()
        {
            if ((HangerContentSelection)HangerSelectionRadioGroup.EditValue == (HangerContentSelection)ResourceData.ReadInt32(40772))
                return (AutoDetectTypeCheckEdit.Checked ? 1 : 0) == ResourceData.ReadInt32(40776);
            return ResourceData.ReadInt32(40780) != 0;
        }

        /// <summary>
        /// Unboxing EditValue to HangerContentSelection throws if the radio group has no value or
        /// holds another type.
        /// </summary>
        private bool IsStrutSelection() =>
            (HangerContentSelection)HangerSelectionRadioGroup.EditValue == (HangerContentSelection)ResourceData.ReadInt32(40784);

        private bool IsCenterRodSelection() =>
            (HangerContentSelection)HangerSelectionRadioGroup.EditValue == (HangerContentSelection)ResourceData.ReadInt32(40788);
        
        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, so names that differ only in case
        /// do not match.
        /// </summary>
        private bool IsSelectedProfile(HangerFamiliesConfigurationProfileBase profile) =>
            string.Equals(profile.Name, ProfileComboBoxEdit.Text);

        /// <summary>
        /// Matches on the key only; the value of the pair is ignored.
        /// </summary>
        private bool IsClashViewSelected(KeyValuePair<string, string> pair) =>
            string.Equals(pair.Key, ClashViewComboBoxEdit.Text);
    }
}
