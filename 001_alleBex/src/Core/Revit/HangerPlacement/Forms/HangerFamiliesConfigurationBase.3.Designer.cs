using System.IO;
using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase
    {
        public string Title
        {
            get { return new OpenHangerFamiliesConfigurationCommand().CommandName; }
        }

        public Stream IconResource
        {
            get { return new OpenHangerFamiliesConfigurationCommand().IconResource; }
        }

        public string HelpLink
        {
            get { return new OpenHangerFamiliesConfigurationCommand().HelpUrl; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        private protected void ApplyProfile(HangerFamiliesConfigurationProfileBase profile)
        {
            HangerFamiliesConfigurationProfileBase record = profile;

            HangerSelectionRadioGroup.BindTo(record.HangerContent);

            SpacingTextEdit.BindTo(record.Spacing);
            FromEndTextEdit.BindTo(record.EndDistance);
            FromUnionTextEdit.BindTo(record.UnionDistance);            
            WidthRoundingComboBoxEdit.BindTo(record.StrutWidthRounding);
            AlignToInsulationCheckEdit.BindTo(record.AlignHangerToBottomOfInsulation);
            HangerTypeLookUpEdit.BindTo(record.HangerFamilySymbolId);
            AutoDetectTypeCheckEdit.BindTo(record.AutoDetectHangerType);

            HangerAttachmentLookUpEdit.BindTo(record.RodHangerAttachment);

            Tier1PositionLookUpEdit.BindTo(record.StrutTier1.ContentPosition);
            Tier1StrutSizeLookUpEdit.BindTo(record.StrutTier1.StrutSize);
            Tier1StrutTypeRadioGroup.BindTo(record.StrutTier1.StrutType);
            Tier2PositionLookUpEdit.BindTo(record.StrutTier2.ContentPosition);
            Tier2StrutSizeLookUpEdit.BindTo(record.StrutTier2.StrutSize);
            Tier2StrutTypeRadioGroup.BindTo(record.StrutTier2.StrutType);
            Tier3PositionLookUpEdit.BindTo(record.StrutTier3.ContentPosition);
            Tier3StrutSizeLookUpEdit.BindTo(record.StrutTier3.StrutSize);
            Tier3StrutTypeRadioGroup.BindTo(record.StrutTier3.StrutType);
            Tier4PositionLookUpEdit.BindTo(record.StrutTier4.ContentPosition);
            Tier4StrutSizeLookUpEdit.BindTo(record.StrutTier4.StrutSize);
            Tier4StrutTypeRadioGroup.BindTo(record.StrutTier4.StrutType);

            GapDistanceTextEdit.BindTo(record.RodGapDistance);
            BeamOffsetTextEdit.BindTo(record.BeamOffsetDistance);
            UseBeamClampOnOffsetCheckEdit.BindTo(record.UseBeamClampForBeamOffset);

            ControlExtensions.GetAllControls(CenterRodGroupControl, ResourceData.ReadInt32(40172) != 0)
                .OfType<CheckEdit>()
                .First(checkEdit => IsRodCenterOption(checkEdit, profile))
                .BindTo(ResourceData.ReadInt32(40176) != 0);

            // Center Rod
            CenterRodMinWidthTextEdit.BindTo(record.CenterRodMinimumWidth);
            
            HardwareSizeLookUpEdit.BindTo(record.HangerHardwareSize);
            HighlightClashesCheckEdit.BindTo(record.HighlightCollisions);
            CollisionAdjustmentCheckEdit.BindTo(record.CollisionAdjustmentEnabled);
            CollisionPreferenceLookUpEdit.BindTo(record.CollisionAdjustmentOption);
            ToleranceComboBoxEdit.BindTo(record.CollisionDetectionTolerance);
            MovementIntervalTextEdit.BindTo(record.CollisionAdjustmentMovementInterval);
            MaximumMovementTextEdit.BindTo(record.CollisionAdjustmentMovementMaximum);
            StretchIntervalTextEdit.BindTo(record.CollisionAdjustmentStretchInterval);
            MaximumStretchTextEdit.BindTo(record.CollisionAdjustmentStretchMaximum);
            MaximumStrutLengthTextEdit.BindTo(record.CollisionAdjustmentMaximumStrutLength); 

            OverrideDistanceFromEndCheckEdit.BindTo(record.CollisionOverrideFromEnd); 
        }
    }
}
