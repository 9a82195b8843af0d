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
            PerProjectConfigurationRecord record = profile;

            HangerSelectionRadioGroup.BindTo(record.HangerSelectionMethod);

            SpacingTextEdit.BindTo(record.MinimumHangerSpacing);
            FromEndTextEdit.BindTo(record.DistanceFromPipeEnd);
            FromUnionTextEdit.BindTo(record.DistanceFromUnion);            
            WidthRoundingComboBoxEdit.BindTo(record.WidthRounding);
            AlignToInsulationCheckEdit.BindTo(record.AlignHangerToInsulation);
            HangerTypeLookUpEdit.BindTo(record.HangerType);
            AutoDetectTypeCheckEdit.BindTo(record.AutoDetectType);

            HangerAttachmentLookUpEdit.BindTo(record.HangerAttachment);

            Tier1PositionLookUpEdit.BindTo(record.TierSettings.Tier1.Position);
            Tier1StrutSizeLookUpEdit.BindTo(record.TierSettings.Tier1.StrutSize);
            Tier1StrutTypeRadioGroup.BindTo(record.TierSettings.Tier1.StrutType);
            Tier2PositionLookUpEdit.BindTo(record.TierSettings.Tier2.Position);
            Tier2StrutSizeLookUpEdit.BindTo(record.TierSettings.Tier2.StrutSize);
            Tier2StrutTypeRadioGroup.BindTo(record.TierSettings.Tier2.StrutType);
            Tier3PositionLookUpEdit.BindTo(record.TierSettings.Tier3.Position);
            Tier3StrutSizeLookUpEdit.BindTo(record.TierSettings.Tier3.StrutSize);
            Tier3StrutTypeRadioGroup.BindTo(record.TierSettings.Tier3.StrutType);
            Tier4PositionLookUpEdit.BindTo(record.TierSettings.Tier4.Position);
            Tier4StrutSizeLookUpEdit.BindTo(record.TierSettings.Tier4.StrutSize);
            Tier4StrutTypeRadioGroup.BindTo(record.TierSettings.Tier4.StrutType);

            GapDistanceTextEdit.BindTo(record.MinimumBeamOffset);
            BeamOffsetTextEdit.BindTo(record.BeamOffset);
            UseBeamClampOnOffsetCheckEdit.BindTo(record.UseBeamClampOnOffset);

            ControlFinder.FindControls(CenterRodGroupControl, ResourceData.ReadInt32(40172) != 0)
                .OfType<CheckEdit>()
                .First(checkEdit => IsRodCenterOption(checkEdit, profile))
                .BindTo(ResourceData.ReadInt32(40176) != 0);

            // Center Rod
            CenterRodMinWidthTextEdit.BindTo(record.CenterRodBreakPoint);
            
            HardwareSizeLookUpEdit.BindTo(record.HardwareSize);
            HighlightClashesCheckEdit.BindTo(record.HighlightClashes);
            CollisionAdjustmentCheckEdit.BindTo(record.AdjustForCollisions);
            CollisionPreferenceLookUpEdit.BindTo(record.CollisionPreference);
            ToleranceComboBoxEdit.BindTo(record.CollisionTolerance);
            MovementIntervalTextEdit.BindTo(record.MovementInterval);
            MaximumMovementTextEdit.BindTo(record.MaximumMovement);
            StretchIntervalTextEdit.BindTo(record.StretchInterval);
            MaximumStretchTextEdit.BindTo(record.MaximumStretch);
            MaximumStrutLengthTextEdit.BindTo(record.MaximumStrutLength); 

            OverrideDistanceFromEndCheckEdit.BindTo(record.OverrideDistanceFromEnd); 
        }
    }
}
