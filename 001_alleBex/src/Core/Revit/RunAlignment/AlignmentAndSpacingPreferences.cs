using System;
using System.Xml;
using System.Xml.Serialization;
using static alleBex.Core.Revit.RunAlignmentExtensions.Preferences;
using System.ComponentModel;
using static alleBex.Core.Revit.Model.UtilityFunctions;
using static alleBex.Core.Utility.DataFormatUtils;

namespace alleBex.Core.Revit.RunAlignment
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class AlignmentAndSpacingPreferences
    {
        #region Properties

        /// <summary>
        /// The XML serializer puts elements that match no property here, so they are kept on load
        /// and written back on save.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        internal static bool MultiTierProcessingDefault { get; set; } = false;
        /// <summary>
        /// Copied from the static default at construction, so changing MultiTierProcessingDefault
        /// affects only instances created after the change.
        /// </summary>
        public bool MultiTierProcessing { get; set; } = MultiTierProcessingDefault;
        /// <summary>
        /// Any nonzero integer from the lookup turns this on.
        /// </summary>
        public bool RunElevationAlignment { get; set; } = _(nameof(RunElevationAlignment)).ToInt() != 0;
        /// <summary>
        /// The looked-up integer is cast straight to the enum.
        /// </summary>
        public AlignmentType ElevationAlignmentType { get; set; } = (AlignmentType)_(nameof(ElevationAlignmentType)).ToInt();

        public AlignmentBasis AlignmentBasis { get; set; }
        public double OffsetValue { get; set; }

        /// <summary>
        /// The integer id of the reference plane aligned to when the basis is the reference line.
        /// </summary>
        public int ReferencePlaneId { get; set; }
        public bool IncludeInsulation { get; set; }

        public bool RunHorizontalSpacing { get; set; } = _(nameof(RunHorizontalSpacing)).ToInt() != 0;
        public SpacingType SpacingType { get; set; } = (SpacingType)_(nameof(SpacingType)).ToInt();
        public double CenterToCenterRounding { get; set; } = _(nameof(CenterToCenterRounding)).ToDouble();
        public double CenterToCenterPadding { get; set; } = _(nameof(CenterToCenterPadding)).ToDouble();
        /// <summary>
        /// Starts at zero instead of being looked up.
        /// </summary>
        public double EdgeToEdgeRounding { get; set; } = 0;
        public double EdgeToEdgeSpacing { get; set; } = _(nameof(EdgeToEdgeSpacing)).ToDouble();
        public double CommonSpacing { get; set; } = _(nameof(CommonSpacing)).ToDouble();
        #endregion
    }
}
