using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The settings of the point load estimate: which parameter holds the weight of the supported
    /// elements and which receives the estimated load of each hanger.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EstimatePointLoadsSettingsData : ConfigurationDataBase
    {
        /// <summary>
        /// Keyed to saved model data, so this GUID must stay fixed across releases.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("5e8b1f46-d2a7-4c39-b05e-7a3c91d6e284");

        internal override string RevitFieldName => "Data";

        internal override string DefaultConfigurationData => new EstimatePointLoadsSettingsData().SerializedData;

        internal override ICommandInfo GetCommandInfo() => new EstimatePointLoadsSettings();

        /// <summary>
        /// The weight is read from the built-in weight parameter rather than from
        /// <see cref="WeightParameterName"/>.
        /// </summary>
        public bool UseDefaultWeightParameter { get; set; } = true;

        /// <summary>
        /// The parameter the weight of a supported element is read from.
        /// </summary>
        public string WeightParameterName { get; set; } = string.Empty;

        /// <summary>
        /// The load is written to the fixed type (or group type) parameter of the hanger rather
        /// than to <see cref="LoadParameterNames"/>.
        /// </summary>
        public bool ReadComponentPropertyValueFromTypeOrGroupTypeParameter { get; set; }

        /// <summary>
        /// The parameter the estimated load of a hanger is written to.
        /// </summary>
        public string LoadParameterNames { get; set; } = string.Empty;
    }
}
