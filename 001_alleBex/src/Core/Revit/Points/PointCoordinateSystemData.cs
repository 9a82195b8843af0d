using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// The point manager's settings, stored in the model: the origin the point coordinates are
    /// given from, which points are listed, where the number and description are read from, and
    /// how an export is named and written.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PointCoordinateSystemData : ConfigurationDataBase
    {
        /// <summary>
        /// The point the coordinates are measured from.
        /// </summary>
        public OriginPoint Origin { get; set; } = OriginPoint.InternalOrigin;

        /// <summary>
        /// The name of the project location (shared site) whose survey point is the origin.
        /// </summary>
        public string ProjectLocationName { get; set; }

        /// <summary>
        /// The elevation is taken into the Z coordinate.
        /// </summary>
        public bool IncludeElevation { get; set; }

        /// <summary>
        /// Layout points of linked models are listed as well.
        /// </summary>
        public bool IncludeLinkedPoints { get; set; }

        /// <summary>
        /// The point's name is read from a parameter of its host.
        /// </summary>
        public bool ReadNameFromParameter { get; set; }

        public string NameParameter { get; set; }

        /// <summary>
        /// The point's description is read from a parameter of its host.
        /// </summary>
        public bool ReadDescriptionFromParameter { get; set; }

        public string DescriptionParameter { get; set; }

        /// <summary>
        /// The coordinates the export is written in.
        /// </summary>
        public ExportCoordinates CoordinateSystem { get; set; } = ExportCoordinates.Project;

        /// <summary>
        /// The exported file's name carries the coordinate system (and, for shared coordinates,
        /// the project location).
        /// </summary>
        public bool IncludeCoordinateSystem { get; set; }

        public bool IncludeDate { get; set; }

        public bool IncludeTime { get; set; }

        /// <summary>
        /// A DWG of the active view is exported beside the point file.
        /// </summary>
        public bool ExportToDwg { get; set; }

        /// <summary>
        /// The export is written in shared coordinates.
        /// </summary>
        internal bool IsShared => CoordinateSystem == ExportCoordinates.Shared;

        /// <summary>
        /// The name of the coordinate system the points are given in.
        /// </summary>
        internal string Id => Origin.Description();

        #region Overrides of ConfigurationDataBase

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("6C0F5E0B-8C7B-4E55-9A57-6E1D8C2B5A41");

        internal override string RevitFieldName => "PointCoordinateSystemSettings";

        internal override bool IsUserSpecific => false;

        internal override ICommandInfo GetCommandInfo() => new UI.ConfigurationPropertiesForm<PointCoordinateSystemData>(new PointCoordinateSystemCommand());

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new PointCoordinateSystemData());

        #endregion
    }
}
