using Autodesk.Revit.DB;
using System;
using System.Linq;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// Data that define a hanger family to host the 3D component.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class HangerFamiliesConfigurationProfileBase
    {
        protected HangerFamiliesConfigurationProfileBase()
        {
        }

        #region Properties

        /// <summary>
        /// Name of this configuration.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Hanger family symbol unique id.
        /// </summary>
        public string HangerFamilySymbolId { get; set; }

        /// <summary>
        /// Element assigned to this configuration.
        /// </summary>
        internal FamilySymbol FindHangerFamilySymbol(Document document)
        {
            // A null id is replaced with an empty string before the lookup. Any element that is
            // not a FamilySymbol, or no element at all, gives null.
            return document.GetElement(HangerFamilySymbolId ?? "") as FamilySymbol;
        }

        /// <summary>
        /// Automatic hanger type detection.
        /// </summary>
        public bool AutoDetectHangerType { get; set; } = true;

        /// <summary>
        /// Hanger content selected by the user.
        /// </summary>
        public abstract HangerContentSelection HangerContent { get; set; }

        /// <summary>
        /// How the hanger will contact the bearer.
        /// </summary>
        public TrapezeHangerAttachment RodHangerAttachment { get; set; }

        /// <summary>
        /// Rod hardware size.
        /// </summary>
        public HardwareSize HangerHardwareSize { get; set; }

        /// <summary>
        /// Distance between hangers' placement in meters.
        /// </summary>
        public double Spacing { get; set; } = 1.2192;

        /// <summary>
        /// Distance in meters from pipe end to first/last hanger placement.
        /// </summary>
        public double EndDistance { get; set; } = 0.6096;

        /// <summary>
        /// Distance in meters of proximity to align two hangers over the same beam.
        /// </summary>
        public double UnionDistance { get; set; } = 0.6096;

        /// <summary>
        /// Align the hanger to the bottom of the insulation.
        /// </summary>
        public bool AlignHangerToBottomOfInsulation { get; set; } = false;

        /// <summary>
        /// Distance from the top of the beam to anchor a beam clamp (offset).
        /// </summary>
        public double BeamOffsetDistance { get; set; } = 0.0254;

        /// <summary>
        /// Use beam clamps for the beam offset.
        /// </summary>
        public bool UseBeamClampForBeamOffset { get; set; } = false;

        /// <summary>
        /// First tier.
        /// </summary>
        public StrutTierData StrutTier1 { get; set; } = new StrutTierData();

        /// <summary>
        /// Second tier.
        /// </summary>
        public StrutTierData StrutTier2 { get; set; } = new StrutTierData();

        /// <summary>
        /// Third tier.
        /// </summary>
        public StrutTierData StrutTier3 { get; set; } = new StrutTierData();

        /// <summary>
        /// Fourth tier.
        /// </summary>
        public StrutTierData StrutTier4 { get; set; } = new StrutTierData();

        /// <summary>
        /// Strut width rounding in meters.
        /// </summary>
        public double StrutWidthRounding { get; set; } = 0.0254;

        /// <summary>
        /// Gap between rods in meters.
        /// </summary>
        public double RodGapDistance { get; set; } = 0.127;

        /// <summary>
        /// How the rods will be placed on the trapeze strut.
        /// </summary>
        public RodCenterOption CenterRodMode { get; set; }

        /// <summary>
        /// Strut width minimum value to add an additional central rod to trapeze hangers.
        /// </summary>
        public double CenterRodMinimumWidth { get; set; }

        /// <summary>
        /// Highlight the hangers intersecting other elements.
        /// </summary>
        public bool HighlightCollisions { get; set; }

        /// <summary>
        /// Try to fix the hangers intersecting other elements.
        /// </summary>
        public bool CollisionAdjustmentEnabled { get; set; }

        /// <summary>
        /// Adjustments rule.
        /// </summary>
        public CollisionAdjustments CollisionAdjustmentOption { get; set; }

        /// <summary>
        /// Detect collisions.
        /// </summary>
        public double CollisionDetectionTolerance { get; set; }

        /// <summary>
        /// Move the hanger parallel to the bearer to fix collision, 1/4".
        /// </summary>
        public double CollisionAdjustmentMovementInterval { get; set; } = 0.00635;

        /// <summary>
        /// Move the hanger parallel to the bearer to fix collision, 6".
        /// </summary>
        public double CollisionAdjustmentMovementMaximum { get; set; } = 0.1524;

        /// <summary>
        /// Stretch/shrink hanger strut to fix collision, 1/4".
        /// </summary>
        public double CollisionAdjustmentStretchInterval { get; set; } = 0.00635;

        /// <summary>
        /// Stretch/shrink hanger strut to fix collision, 1".
        /// </summary>
        public double CollisionAdjustmentStretchMaximum { get; set; } = 0.0254;

        /// <summary>
        /// Strut length maximum constraint when stretching/shrinking hangers to fix collisions, 48".
        /// </summary>
        public double CollisionAdjustmentMaximumStrutLength { get; set; } = 1.2192;

        /// <summary>
        /// Override the collision fixes from the end.
        /// </summary>
        public bool CollisionOverrideFromEnd { get; set; }

        /// <summary>
        /// How the hangers of this profile are placed.
        /// </summary>
        public HangerPlacementType PlacementType { get; set; }

        /// <summary>
        /// A group type based placement of this profile must attach its rods to structure.
        /// </summary>
        public bool RequiresStructureAttachment { get; set; }

        /// <summary>
        /// A colliding hanger may be moved back as well as forward along its run.
        /// </summary>
        public bool AllowBidirectionalMovement { get; set; }

        /// <summary>
        /// Distance kept between a moved hanger and the element it collided with, 1".
        /// </summary>
        public double Clearance { get; set; } = 0.0254;

        /// <summary>
        /// Raise the hanger to fix collision, 1/4".
        /// </summary>
        public double VerticalMovementInterval { get; set; } = 0.00635;

        /// <summary>
        /// Raise the hanger at most this much to fix collision, 6".
        /// </summary>
        public double MaximumVerticalMovement { get; set; } = 0.1524;

        /// <summary>
        /// The raised hanger with its width must fit in this height, 12".
        /// </summary>
        public double MaximumVerticalSpace { get; set; } = 0.3048;
        #endregion

        /// <summary>
        /// A copy of this profile under another name; the strut tiers are copied too, so the two
        /// profiles can be changed apart.
        /// </summary>
        internal HangerFamiliesConfigurationProfileBase Clone(string name)
        {
            HangerFamiliesConfigurationProfileBase copy = (HangerFamiliesConfigurationProfileBase)MemberwiseClone();
            copy.Name = name;
            copy.StrutTier1 = StrutTier1?.Copy();
            copy.StrutTier2 = StrutTier2?.Copy();
            copy.StrutTier3 = StrutTier3?.Copy();
            copy.StrutTier4 = StrutTier4?.Copy();
            return copy;
        }
    }

    /// <summary>
    /// Strut tier settings.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class StrutTierData
    {
        /// <summary>
        /// Strut size.
        /// </summary>
        public TrapezeHangerStrutSize StrutSize { get; set; } = (TrapezeHangerStrutSize)ResourceData.ReadInt32(39412);

        /// <summary>
        /// StrutSize starts from a resource integer cast to the enum. A value outside the enum is
        /// not checked here.
        /// </summary>
        public StrutTierData()
        {
        }

        /// <summary>
        /// Position of the content relative to the bearer.
        /// </summary>
        public ContentToBearer ContentPosition { get; set; }

        /// <summary>
        /// Strut type.
        /// </summary>
        public StrutType StrutType { get; set; }

        internal StrutTierData Copy() => (StrutTierData)MemberwiseClone();
    }
}
