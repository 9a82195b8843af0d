using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.Sheets;

namespace alleBex.Core.Revit.LocationArea
{
    /// <summary>
    /// The location area settings, stored in the model: the location statuses and their colours,
    /// how the views, sheets and schedules of a location are made and named, and how name
    /// conflicts are resolved. The location configuration form edits them.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class LocationConfigurationData : ConfigurationDataBase
    {
        #region Locations

        /// <summary>
        /// The statuses a location can have, each with its colour.
        /// </summary>
        public StatusColor[] StatusColors { get; set; } = Array.Empty<StatusColor>();

        /// <summary>
        /// Generating a location's views changes its status.
        /// </summary>
        public bool UseStatus { get; set; }

        /// <summary>
        /// The status a location gets when its views are generated.
        /// </summary>
        public string StatusParameters { get; set; }

        /// <summary>
        /// Locations without a scope box take the scope box they lie in.
        /// </summary>
        public bool AutoAssignScopeBoxes { get; set; }

        public bool RotateBasedOnScopeBox { get; set; }

        #endregion

        #region Views

        /// <summary>
        /// The parameter whose value (with each view kind's suffix) names a location's views.
        /// </summary>
        public string ViewNamingParameters { get; set; }

        /// <summary>
        /// How much of a location (in percent) must lie inside another location for it to count
        /// as that location's child.
        /// </summary>
        public int ViewNamingPercentageFill { get; set; } = 100;

        /// <summary>
        /// The fill as a fraction: 100 percent gives 1.
        /// </summary>
        internal double PercentageFill => ViewNamingPercentageFill / 100.0;

        public ViewNameConflictOptions ViewNamingDuplicate { get; set; } = ViewNameConflictOptions.PromptAtEachOccurrence;

        public double CropRegionWidth { get; set; }

        public double CropRegionHeight { get; set; }

        public bool ViewportsOnTitleBlockPlan { get; set; }

        public bool ViewportsOnTitleBlockOrtho { get; set; }

        /// <summary>
        /// The new views get a view template.
        /// </summary>
        public bool ViewsTemplate { get; set; }

        /// <summary>
        /// The names of the view family types the plan, 3D, section and elevation views are made
        /// of.
        /// </summary>
        public string PlanViews { get; set; }

        public string Views3D { get; set; }

        public string SectionViews { get; set; }

        public string ElevationViews { get; set; }

        /// <summary>
        /// The names of the view templates the 3D and plan views get when templates are assigned.
        /// </summary>
        public string View3DTemplateName { get; set; }

        public string PlanViewTemplateName { get; set; }

        /// <summary>
        /// The direction a location's 3D view looks from.
        /// </summary>
        public OrientationDirection ViewOrientation { get; set; } = OrientationDirection.SoutheastIso;

        /// <summary>
        /// The position of the viewports on the sheet.
        /// </summary>
        public OrientationDirection ViewportTypeOrientation { get; set; } = OrientationDirection.Center;

        /// <summary>
        /// The cut plane and the view depth of a location's plan, as offsets from its level.
        /// </summary>
        public double CutPlaneOffset { get; set; }

        public double ViewDepthOffset { get; set; }

        /// <summary>
        /// A location's plan is aligned with the location's scope box.
        /// </summary>
        public bool PlanViewRange { get; set; }

        #endregion

        #region Sheets

        /// <summary>
        /// The number the sheets start from, when they are not numbered from a parameter.
        /// </summary>
        public string SheetsNumbering { get; set; }

        /// <summary>
        /// Sheets are numbered from a parameter of the location.
        /// </summary>
        public bool SheetsUsedParameters { get; set; }

        /// <summary>
        /// Sheets are numbered from the start number: the other choice to numbering from a parameter.
        /// </summary>
        [XmlIgnore]
        public bool SheetsNumberingStart => !SheetsUsedParameters;

        public string SheetsNumberingParameters { get; set; }

        public ViewNameConflictOptions SheetsNumberingDuplicate { get; set; } = ViewNameConflictOptions.PromptAtEachOccurrence;

        public string SheetNamingParameters { get; set; }

        #endregion

        #region Schedules

        public string SchedulesNamingParameters { get; set; }

        public ViewNameConflictOptions SchedulesDuplicate { get; set; } = ViewNameConflictOptions.PromptAtEachOccurrence;

        /// <summary>
        /// The schedule parameter a location's schedules are filtered by, how, and the location's
        /// parameter whose value the filter compares with.
        /// </summary>
        public string ScheduleFilterParameters { get; set; }

        public ScheduleFilterType ScheduleFilterType { get; set; }

        public string ScheduleApplyParameters { get; set; }

        #endregion

        /// <summary>
        /// The sheet number of a location: read from the location element's numbering parameter
        /// when sheets are numbered from a parameter, the configured start number otherwise.
        /// </summary>
        internal string GetSheetNumber(Element location)
        {
            if (!SheetsUsedParameters)
            {
                return SheetsNumbering;
            }

            return location == null ? null : RevitExtensions2.GetParameterText(location, SheetsNumberingParameters);
        }

        internal ElementType Get3DViewFamilyType(Document document) => FindViewFamilyType(document, Views3D);

        internal ElementType GetPlanViewFamilyType(Document document) => FindViewFamilyType(document, PlanViews);

        internal ElementType GetSectionViewFamilyType(Document document) => FindViewFamilyType(document, SectionViews);

        internal ElementType GetElevationViewFamilyType(Document document) => FindViewFamilyType(document, ElevationViews);

        /// <summary>
        /// The view family type of that name, or null when none is or no name is set.
        /// </summary>
        private static ElementType FindViewFamilyType(Document document, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            return new FilteredElementCollector(document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
                .FirstOrDefault(type => string.Equals(type.Name, name));
        }

        #region Overrides of ConfigurationDataBase

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("0E5C8F0A-3A43-4B8D-93A1-7C55E6D1F2B9");

        internal override string RevitFieldName => "LocationConfiguration";

        internal override bool IsUserSpecific => false;

        internal override ICommandInfo GetCommandInfo() => new LocationConfiguration();

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new LocationConfigurationData());

        #endregion
    }
}
