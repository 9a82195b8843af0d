/*
 * Serves the location forms' texts from the embedded
 * "alleBex.Core.Revit.LocationArea.Forms.Resources" resources. One ResourceManager is created on
 * first use and reused. Each text property looks up the entry named by its own nameof, in the
 * Culture set here. A property reads again on every access, so a change to Culture shows on the
 * next read.
 */
namespace alleBex.Core.Revit.LocationArea.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the location breakdown manager, the assign-location prompt, the location
    /// configuration and the location views and sheets: captions, conflict questions, notices and
    /// the viewport orientations.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, and then kept for later reads.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name has to match the embedded resource's full name; otherwise each lookup
        /// throws MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.LocationArea.Forms.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While this is null, ResourceManager.GetString uses the thread's current UI culture. A
        /// culture without an entry falls back to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Gives null for a name with no entry; unlike Label.GetString, there is no
            // empty-string fallback.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// The key is the property's own name, so renaming a property also changes the entry it
        /// reads, and the resource entry must be renamed too.
        /// </summary>
        internal static string LOCATIONS_ASSIGNED => GetString(nameof(LOCATIONS_ASSIGNED));

        internal static string LOCATIONS_WITHOUT_SHEETS => GetString(nameof(LOCATIONS_WITHOUT_SHEETS));

        internal static string LOCATION_EXPORT_FILE_NAME => GetString(nameof(LOCATION_EXPORT_FILE_NAME));

        internal static string LocationIdCaption => GetString(nameof(LocationIdCaption));

        internal static string LocationNameCaption => GetString(nameof(LocationNameCaption));

        internal static string LocationStatusCaption => GetString(nameof(LocationStatusCaption));

        internal static string LocationTypeCaption => GetString(nameof(LocationTypeCaption));

        /// <summary>
        /// The nine viewport orientation captions. The key of the upper-left caption is
        /// "LookUp_UpperLeft", without the second underscore the other corner keys have.
        /// </summary>
        internal static string LookUp_Center => GetString(nameof(LookUp_Center));

        internal static string LookUp_Down => GetString(nameof(LookUp_Down));

        internal static string LookUp_Left => GetString(nameof(LookUp_Left));

        internal static string LookUp_Lower_Left => GetString(nameof(LookUp_Lower_Left));

        internal static string LookUp_Lower_Right => GetString(nameof(LookUp_Lower_Right));

        internal static string LookUp_Right => GetString(nameof(LookUp_Right));

        internal static string LookUp_Up => GetString(nameof(LookUp_Up));

        internal static string LookUp_UpperLeft => GetString(nameof(LookUp_UpperLeft));

        internal static string LookUp_Upper_Right => GetString(nameof(LookUp_Upper_Right));

        /// <summary>
        /// NO_LOCATIONS_SELECTED and NoLocationsSelected are separate entries, and each reads only
        /// its own text.
        /// </summary>
        internal static string NO_LOCATIONS_SELECTED => GetString(nameof(NO_LOCATIONS_SELECTED));

        internal static string NoLocationsSelected => GetString(nameof(NoLocationsSelected));

        /// <summary>
        /// The sheet conflict question: its caption and the cancel, increment, overwrite and rename
        /// choices.
        /// </summary>
        internal static string SHEET_CONFLICT_CANCEL => GetString(nameof(SHEET_CONFLICT_CANCEL));

        internal static string SHEET_CONFLICT_CAPTION => GetString(nameof(SHEET_CONFLICT_CAPTION));

        internal static string SHEET_CONFLICT_INCREMENT => GetString(nameof(SHEET_CONFLICT_INCREMENT));

        internal static string SHEET_CONFLICT_OVERWRITE => GetString(nameof(SHEET_CONFLICT_OVERWRITE));

        internal static string SHEET_CONFLICT_RENAME => GetString(nameof(SHEET_CONFLICT_RENAME));

        internal static string UPDATE_LOCATION_PARAMETERS => GetString(nameof(UPDATE_LOCATION_PARAMETERS));
        /// <summary>
        /// The name prefixes of a location's elevation and section views.
        /// </summary>
        internal static string ElevationNamePrefix => GetString(nameof(ElevationNamePrefix));

        internal static string LocationAreaTitle => GetString(nameof(LocationAreaTitle));

        /// <summary>
        /// These entries are returned exactly as stored in the resources, without any formatting
        /// applied here.
        /// </summary>
        internal static string MissingParameterValueFormat => GetString(nameof(MissingParameterValueFormat));

        internal static string ReplaceSheetFormat => GetString(nameof(ReplaceSheetFormat));

        internal static string ReplaceViewMessage => GetString(nameof(ReplaceViewMessage));

        internal static string SectionNamePrefix => GetString(nameof(SectionNamePrefix));

        internal static string SheetNumberConflictCaption => GetString(nameof(SheetNumberConflictCaption));

        internal static string SheetNumberExistsFormat => GetString(nameof(SheetNumberExistsFormat));

        internal static string ViewNameConflictCaption => GetString(nameof(ViewNameConflictCaption));

        internal static string ViewNameExistsFormat => GetString(nameof(ViewNameExistsFormat));
    }
}
