using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.QuickTools.Forms;

namespace alleBex.Core.Revit.QuickTools
{
    /// <summary>
    /// The offset settings, stored in the model: how a picked MEP curve is offset (vertically,
    /// horizontally or rolling), by how much and to which side, the target elevation, the fitting
    /// angle and its preset angles, and the last distance used to align runs. The offset
    /// configuration form edits them.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class OffsetConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// The largest fitting angle, a right angle in radians.
        /// </summary>
        private const double MaximumAngle = Math.PI / 2.0;

        public OffsetTypes Type { get; set; }

        /// <summary>
        /// The vertical move is the given offset rather than a target elevation.
        /// </summary>
        public bool VerticalOffsetEnabled { get; set; }

        public OffsetVerticalDirections VerticalOffsetDirection { get; set; }

        public double VerticalOffset { get; set; }

        public bool TargetElevationEnabled { get; set; }

        /// <summary>
        /// Which part of the curve (top, middle or bottom) is brought to the target elevation.
        /// </summary>
        public OffsetTargetElevations TargetElevation { get; set; }

        public double CustomTargetElevation { get; set; }

        public double HorizontalOffsetValue { get; set; }

        public OffsetHorizontalDirections HorizontalOffsetDirection { get; set; }

        /// <summary>
        /// The angle of the fittings the offset is made with.
        /// </summary>
        public double HorizontalOffsetAngle { get; set; }

        /// <summary>
        /// The preset fitting angles the form offers.
        /// </summary>
        public double[] OffsetAngles { get; set; } = Array.Empty<double>();

        public bool PlaceInIsolatedView { get; set; }

        /// <summary>
        /// Picking goes on after each offset until the user stops.
        /// </summary>
        public bool ContinousCycle { get; set; }

        /// <summary>
        /// The scale the offset is made at; values of 1 or less count as 1.
        /// </summary>
        public double Offset { get; set; } = 1.0;

        /// <summary>
        /// The last distance entered for aligning runs, offered again the next time.
        /// </summary>
        public double OffsetAngle { get; set; }

        internal override Guid RevitStorageSchemaGuid => typeof(OffsetConfigurationData).GUID;

        internal override string RevitFieldName => nameof(OffsetConfigurationData);

        internal override ICommandInfo GetCommandInfo() => new OffsetInsertConfigurationDialog();

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new OffsetConfigurationData());

        /// <summary>
        /// A value with its label, as the form shows it.
        /// </summary>
        internal static string FormatDisplayValue(double value, string label)
        {
            return string.Format(RoutingResources.OffsetDisplayValueFormat, label, value);
        }

        /// <summary>
        /// Null when the angle lies above zero and at most a right angle; otherwise the message
        /// that names the field and the allowed range.
        /// </summary>
        internal static string AnglesValidationText(double angle, string caption)
        {
            if (angle > 0.0 && angle <= MaximumAngle)
            {
                return null;
            }
            return string.Format(RoutingResources.OffsetAngleRangeMessage, caption, 0.0, MaximumAngle);
        }

        /// <summary>
        /// Null when the value is a number above zero; otherwise the message that names the field.
        /// </summary>
        internal static string ValidateAngle(double value, string label)
        {
            if (!double.IsNaN(value) && value > 0.0)
            {
                return null;
            }
            return string.Format(RoutingResources.OffsetValueRequiredMessage, label);
        }
    }
}
