using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.MultiRun;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The settings of one hanger placement run: the families profile used, how runs are picked
    /// and where the rods end above.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HangerPlacementConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Keyed to saved model data, so this GUID must stay fixed across releases.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("8a3e5d27-1c94-4b6f-a0e2-6f7d9b41c358");

        internal override string RevitFieldName => "Data";

        /// <summary>
        /// Each user keeps his own placement settings.
        /// </summary>
        internal override bool IsUserSpecific => true;

        internal override string DefaultConfigurationData => new HangerPlacementConfigurationData().SerializedData;

        /// <summary>
        /// The placement form, reading the families configuration of the active document through
        /// the hooks the application registers.
        /// </summary>
        internal override ICommandInfo GetCommandInfo() => new Forms.HangerPlacement(
            () => OpenHangerFamiliesConfigurationCommand.GetHangerFamiliesConfigurationData(DocumentProvider.Document),
            () => OpenHangerFamiliesConfigurationCommand.OpenHangerFamiliesConfiguration(DocumentProvider.Document));

        /// <summary>
        /// The name of the hanger families profile the hangers are placed with.
        /// </summary>
        public string ProfileName { get; set; } = string.Empty;

        /// <summary>
        /// Whether one run, several runs, or runs one after another are picked.
        /// </summary>
        public MultiRunActionModes PlacementMode { get; set; } = MultiRunActionModes.Single;

        /// <summary>
        /// Where the rods end above.
        /// </summary>
        public RodLengthOption RodLengthOption { get; set; } = RodLengthOption.ToStructureAbove;

        /// <summary>
        /// The title of the linked model whose structure the rods attach to.
        /// </summary>
        public string ReferenceModelName { get; set; } = string.Empty;

        /// <summary>
        /// The name of the reference plane the rods end at.
        /// </summary>
        public string ReferencePlaneName { get; set; } = string.Empty;

        /// <summary>
        /// How far (in feet) below the level above the rods end.
        /// </summary>
        public double BelowLevelOffset { get; set; }

        /// <summary>
        /// Collisions are tested in a 3D view of their own rather than in the view of the pick.
        /// </summary>
        public bool UseEnhancedCollisionDetection { get; set; }

        /// <summary>
        /// The reference plane the rods end at: the plane the picker stored (by unique id), or
        /// one of that name; null when the document has none.
        /// </summary>
        internal ReferencePlane FindUpperFloor(Document document)
        {
            if (string.IsNullOrEmpty(ReferencePlaneName))
            {
                return null;
            }
            return document.GetElement(ReferencePlaneName) as ReferencePlane ?? new FilteredElementCollector(document)
                .OfClass(typeof(ReferencePlane))
                .Cast<ReferencePlane>()
                .FirstOrDefault(plane => plane.Name == ReferencePlaneName);
        }

        /// <summary>
        /// The link instance of the linked model the rods attach to; null when the rods do not go
        /// to a linked model or it is not loaded.
        /// </summary>
        internal RevitLinkInstance GetLinkInstance(Document document)
        {
            if (RodLengthOption != RodLengthOption.ToStructureLink || string.IsNullOrEmpty(ReferenceModelName))
            {
                return null;
            }
            return RevitExtensions2.GetLinksByTitle(document).TryGetValue(ReferenceModelName, out var link) ? link.Instance : null;
        }
    }
}
