using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The settings of the seismic support placement: the support family and type, where it
    /// attaches to the hanger, its angles and where its rod ends above.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SeismicSupportConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Keyed to saved model data, so this GUID must stay fixed across releases.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("c7d24e91-5b08-4f3a-8e6c-19a4f0b2d735");

        internal override string RevitFieldName => "Data";

        internal override string DefaultConfigurationData => new SeismicSupportConfigurationData().SerializedData;

        internal override ICommandInfo GetCommandInfo() => new SeismicSupportPlacement();

        /// <summary>
        /// The name of the support family.
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        /// The name of the support family's type.
        /// </summary>
        public string FamilyType { get; set; }

        /// <summary>
        /// Where the support attaches to the hanger.
        /// </summary>
        public SupportAttachmentPoint AttachmentPoint { get; set; }

        /// <summary>
        /// The angle (in degrees) of the support from the vertical.
        /// </summary>
        public double Angle1 { get; set; }

        /// <summary>
        /// The support is also turned by <see cref="Angle2"/>.
        /// </summary>
        public bool Angle2Enabled { get; set; }

        /// <summary>
        /// The angle (in degrees) the support is turned by about the vertical.
        /// </summary>
        public double Angle2 { get; set; }

        /// <summary>
        /// Where the support's rod ends above.
        /// </summary>
        public RodLengthOption RodLengthOption { get; set; } = RodLengthOption.ToStructureAbove;

        /// <summary>
        /// The title of the linked model whose structure the rod ends at.
        /// </summary>
        public string LinkedModel { get; set; }

        /// <summary>
        /// The reference plane the rod ends at, as the picker stores it (its unique id).
        /// </summary>
        public string ReferencePlane { get; set; }

        /// <summary>
        /// How far (in feet) below the level above the rod ends.
        /// </summary>
        public double DistanceBelow { get; set; }

        /// <summary>
        /// The reference plane the rod ends at; null when the document has none.
        /// </summary>
        internal ReferencePlane GetReferencePlane(Document document)
        {
            if (string.IsNullOrEmpty(ReferencePlane))
            {
                return null;
            }
            return document.GetElement(ReferencePlane) as ReferencePlane ?? new FilteredElementCollector(document)
                .OfClass(typeof(ReferencePlane))
                .Cast<ReferencePlane>()
                .FirstOrDefault(plane => plane.Name == ReferencePlane);
        }
    }
}
