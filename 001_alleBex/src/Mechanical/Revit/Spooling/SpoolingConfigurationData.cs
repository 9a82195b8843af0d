using System;
using System.Collections.Generic;
using System.ComponentModel;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.UI;
using alleBex.Mechanical.Revit.Spooling.Forms;

namespace alleBex.Mechanical.Revit.Spooling
{
    /// <summary>
    /// The document's spooling settings, edited in the spooling configuration form: renumbering,
    /// the annotations placed on spool sheets, the spool and package statuses, and the custom data
    /// copied to spools.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class SpoolingConfigurationData : SpoolingConfigurationDataBase
    {
        public SpoolingConfigurationData()
        {
        }

        public bool AutoRenumber { get; set; }

        public RenumberCollectionMode RenumberMode { get; set; }

        public bool IncludeHangers { get; set; }

        public bool ContinuationTags_Enabled { get; set; }

        public string ContinuationTags_FamilyName { get; set; }

        public string ContinuationTags_FamilyPath { get; set; }

        public bool SpotCoordinates_Enabled { get; set; }

        public string SpotCoordinates_Type { get; set; }

        public bool SpotCoordinates_OnPipeDuct { get; set; }

        public bool SpotCoordinates_OnHangers { get; set; }

        public bool SpotSlope_Enabled { get; set; }

        public string SpotSlope_FamilyName { get; set; }

        public string SpotSlope_FamilyPath { get; set; }

        public bool OverrideViewportType_Enabled { get; set; }

        public string ViewportType { get; set; }

        public bool Dimension_Enabled { get; set; }

        public int Dimension_HandleLength { get; set; }

        public bool Dimension_EnforcePartCount { get; set; }

        public int Dimension_PartCountLimit { get; set; }

        public string Dimension_StyleName { get; set; }

        public string Status_InitialSpoolStatus { get; set; }

        public string Status_InitialPrefabPackageStatus { get; set; }

        public string Status_AfterSheetPackage { get; set; }

        public string Status_AfterSheetPrefabPackage { get; set; }

        public string Status_AfterUnassemble { get; set; }

        /// <summary>
        /// False applies the spool manager's values when spools are modified, true only to new
        /// spools.
        /// </summary>
        public bool ApplySpoolManagerParamsTo { get; set; }

        public bool ViewTemplate { get; set; }

        /// <summary>
        /// The names of the custom data entries copied to spools.
        /// </summary>
        public string[] CustomData { get; set; } = Array.Empty<string>();

        public SpoolStatus[] Status { get; set; } = Array.Empty<SpoolStatus>();

        /// <summary>
        /// Whether the status list follows the statuses of the fabrication database.
        /// </summary>
        public bool SyncStatusWithFabDb { get; set; }

        internal override IEnumerable<StatusDefinition> Statuses => Status ?? Array.Empty<SpoolStatus>();

        internal override string InitialSpoolStatus => Status_InitialSpoolStatus;

        internal override string InitialPrefabPackageStatus => Status_InitialPrefabPackageStatus;

        internal override string StatusAfterUnassemble => Status_AfterUnassemble;

        internal override bool AutoRenumberSpools => AutoRenumber;

        internal override RenumberCollectionMode SpoolRenumberMode => RenumberMode;

        internal override bool AutomaticTitleBlockAssignment => ApplySpoolManagerParamsTo;

        internal override bool AssignTemplate => ViewTemplate;

        /// <summary>
        /// A schema of its own, so these settings are kept apart from the other configurations of
        /// the document.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("5E3C2A71-9B4D-4F08-A6C1-2D7E8B9F0A34");

        internal override string RevitFieldName => nameof(SpoolingConfigurationData);

        internal override ICommandInfo GetCommandInfo() => new SpoolingConfiguration();

        /// <summary>
        /// The built-in default: the settings as created, as XML.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new SpoolingConfigurationData());
    }
}
