using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        //This method should be overriden by derived classes to instantiate the correct profile type
        /// <summary>
        /// Should be overridden by derived classes to instantiate the correct profile type
        /// </summary>
        private protected virtual HangerFamiliesConfigurationProfileBase CreateProfile()
        {
            return
            null;
        }

        private protected virtual void CopyProfile(HangerFamiliesConfigurationProfileBase sourceProfile, HangerFamiliesConfigurationProfileBase destinationProfile)
        {
            ReflectionExtensions.CopyProperties<HangerFamiliesConfigurationProfileBase, HangerFamiliesConfigurationProfileBase>(sourceProfile, destinationProfile);
        }

        //Copy configuration as displayed by the window into a profile object 
        private protected void SaveToProfile(HangerFamiliesConfigurationProfileBase profile)
        {   
            //General
            profile.Name = ProfileComboBoxEdit.Text;
            profile.HangerContent = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            profile.Spacing = (double)(SpacingTextEdit.EditValue ?? ResourceData.ReadDouble(40064));
            profile.EndDistance = (double)(FromEndTextEdit.EditValue ?? ResourceData.ReadDouble(40072));
            profile.UnionDistance = (double)(FromUnionTextEdit.EditValue ?? ResourceData.ReadDouble(40080));
            profile.StrutWidthRounding = (double)(WidthRoundingComboBoxEdit.EditValue ?? ResourceData.ReadDouble(40088));
            
            //Trapeze
            profile.AlignHangerToBottomOfInsulation = AlignToInsulationCheckEdit.Checked;
            profile.AutoDetectHangerType = AutoDetectTypeCheckEdit.Checked;
            profile.HangerFamilySymbolId = AutoDetectTypeCheckEdit.Checked ? "" : HangerTypeLookUpEdit.EditValue?.ToString() ?? "";
            profile.RodHangerAttachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;
            StrutTierData tier1 = new StrutTierData();
            tier1.ContentPosition = (ContentToBearer)Tier1PositionLookUpEdit.EditValue;
            tier1.StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue;
            tier1.StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue;
            profile.StrutTier1 = tier1;
            StrutTierData tier2 = new StrutTierData();
            tier2.ContentPosition = (ContentToBearer)Tier2PositionLookUpEdit.EditValue;
            tier2.StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue;
            tier2.StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue;
            profile.StrutTier2 = tier2;
            StrutTierData tier3 = new StrutTierData();
            tier3.ContentPosition = (ContentToBearer)Tier3PositionLookUpEdit.EditValue;
            tier3.StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue;
            tier3.StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue;
            profile.StrutTier3 = tier3;
            StrutTierData tier4 = new StrutTierData();
            tier4.ContentPosition = (ContentToBearer)Tier4PositionLookUpEdit.EditValue;
            tier4.StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue;
            tier4.StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue;
            profile.StrutTier4 = tier4;
            profile.RodGapDistance = (double)(GapDistanceTextEdit.EditValue ?? ResourceData.ReadDouble(40096));
            profile.BeamOffsetDistance = (double)(BeamOffsetTextEdit.EditValue ?? ResourceData.ReadDouble(40104));
            profile.UseBeamClampForBeamOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            profile.CenterRodMode = (RodCenterOption)CenterRodGroupControl.GetAllControls(ResourceData.ReadInt32(40112) != 0).OfType<CheckEdit>().Where(cb => cb.CheckState == CheckState.Checked).Select(cb => cb.Tag).First();
            profile.CenterRodMinimumWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? ResourceData.ReadDouble(40116));
            profile.HangerHardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;
            profile.HighlightCollisions = HighlightClashesCheckEdit.Checked;
            profile.CollisionAdjustmentEnabled = CollisionAdjustmentCheckEdit.Checked;
            profile.CollisionAdjustmentOption = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            profile.CollisionDetectionTolerance = (double)(ToleranceComboBoxEdit.EditValue ?? ResourceData.ReadDouble(40124));
            profile.CollisionAdjustmentMovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? ResourceData.ReadDouble(40132));
            profile.CollisionAdjustmentMovementMaximum = (double)(MaximumMovementTextEdit.EditValue ?? ResourceData.ReadDouble(40140));
            profile.CollisionAdjustmentStretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? ResourceData.ReadDouble(40148));
            profile.CollisionAdjustmentStretchMaximum = (double)(MaximumStretchTextEdit.EditValue ?? ResourceData.ReadDouble(40156));
            profile.CollisionAdjustmentMaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? ResourceData.ReadDouble(40164));
            profile.CollisionOverrideFromEnd = OverrideDistanceFromEndCheckEdit.Checked;
        }  

        private protected virtual void OnProfileLoaded(HangerFamiliesConfigurationProfileBase profile)
        {
        }
    }
}
