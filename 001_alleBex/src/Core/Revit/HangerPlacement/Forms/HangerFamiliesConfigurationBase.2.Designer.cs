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
            profile.HangerContentSelection = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            profile.Spacing = (double)(SpacingTextEdit.EditValue ?? ResourceData.ReadDouble(40064));
            profile.DistanceFromEnd = (double)(FromEndTextEdit.EditValue ?? ResourceData.ReadDouble(40072));
            profile.DistanceFromUnion = (double)(FromUnionTextEdit.EditValue ?? ResourceData.ReadDouble(40080));
            profile.WidthRounding = (double)(WidthRoundingComboBoxEdit.EditValue ?? ResourceData.ReadDouble(40088));
            
            //Trapeze
            profile.AlignToInsulation = AlignToInsulationCheckEdit.Checked;
            profile.AutoDetectType = AutoDetectTypeCheckEdit.Checked;
            profile.HangerType = AutoDetectTypeCheckEdit.Checked ? "" : HangerTypeLookUpEdit.EditValue?.ToString() ?? "";
            profile.HangerAttachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;
            StrutTierData tier1 = new StrutTierData();
            tier1.Position = (ContentToBearer)Tier1PositionLookUpEdit.EditValue;
            tier1.StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue;
            tier1.StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue;
            profile.Tier1 = tier1;
            StrutTierData tier2 = new StrutTierData();
            tier2.Position = (ContentToBearer)Tier2PositionLookUpEdit.EditValue;
            tier2.StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue;
            tier2.StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue;
            profile.Tier2 = tier2;
            StrutTierData tier3 = new StrutTierData();
            tier3.Position = (ContentToBearer)Tier3PositionLookUpEdit.EditValue;
            tier3.StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue;
            tier3.StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue;
            profile.Tier3 = tier3;
            StrutTierData tier4 = new StrutTierData();
            tier4.Position = (ContentToBearer)Tier4PositionLookUpEdit.EditValue;
            tier4.StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue;
            tier4.StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue;
            profile.Tier4 = tier4;
            profile.GapDistance = (double)(GapDistanceTextEdit.EditValue ?? ResourceData.ReadDouble(40096));
            profile.BeamClampOffsetDistance = (double)(BeamOffsetTextEdit.EditValue ?? ResourceData.ReadDouble(40104));
            profile.UseBeamClampOnOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            profile.RodCenterOption = (RodCenterOption)CenterRodGroupControl.ControlRecursive(ResourceData.ReadInt32(40112) != 0).OfType<CheckEdit>().Where(cb => cb.CheckState == CheckState.Checked).Select(cb => cb.Tag).First();
            profile.CenterRodMinWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? ResourceData.ReadDouble(40116));
            profile.HardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;
            profile.HighlightClashes = HighlightClashesCheckEdit.Checked;
            profile.CollisionAdjustment = CollisionAdjustmentCheckEdit.Checked;
            profile.CollisionPreference = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            profile.Tolerance = (double)(ToleranceComboBoxEdit.EditValue ?? ResourceData.ReadDouble(40124));
            profile.MovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? ResourceData.ReadDouble(40132));
            profile.MaximumMovementDistance = (double)(MaximumMovementTextEdit.EditValue ?? ResourceData.ReadDouble(40140));
            profile.StretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? ResourceData.ReadDouble(40148));
            profile.MaximumStrutStretchDistance = (double)(MaximumStretchTextEdit.EditValue ?? ResourceData.ReadDouble(40156));
            profile.MaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? ResourceData.ReadDouble(40164));
            profile.OverrideDistanceFromEnd = OverrideDistanceFromEndCheckEdit.Checked;
        }  

        private protected virtual void OnProfileLoaded(HangerFamiliesConfigurationProfileBase profile)
        {
        }
    }
}
