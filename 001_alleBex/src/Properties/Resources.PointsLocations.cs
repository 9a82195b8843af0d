/*
 * Provides the texts of the layout point, location, level, view and sheet commands as static
 * read-only properties of Resources. Each property hands its own name, taken by nameof, to
 * GetString on every read and returns the result as it comes, without the key fallback of GetKey.
 * Adding a text takes a property here plus a resource entry whose name matches it exactly.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of layout points, location areas, levels, views and sheets: the commands' button
    /// texts and display names, their prompts, questions and notices.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string AssignLevelButtonText => GetString(nameof(AssignLevelButtonText));

        internal static string AssignLevelDisplayName => GetString(nameof(AssignLevelDisplayName));

        internal static string AssignLocationButtonText => GetString(nameof(AssignLocationButtonText));

        /// <summary>
        /// AssignLocationClearStaleOption and AssignLocationKeepStaleOption, three members apart,
        /// are two separate entries; this class ties them together in no way, so each has to be
        /// kept in the resource table on its own.
        /// </summary>
        internal static string AssignLocationClearStaleOption => GetString(nameof(AssignLocationClearStaleOption));

        internal static string AssignLocationDisplayNameFormat => GetString(nameof(AssignLocationDisplayNameFormat));

        internal static string AssignLocationDuplicateIdMessage => GetString(nameof(AssignLocationDuplicateIdMessage));

        internal static string AssignLocationKeepStaleOption => GetString(nameof(AssignLocationKeepStaleOption));

        internal static string AssignLocationPickPrompt => GetString(nameof(AssignLocationPickPrompt));

        internal static string AssignLocationProjectScopeMessage => GetString(nameof(AssignLocationProjectScopeMessage));

        internal static string AssignLocationProjectScopeTitle => GetString(nameof(AssignLocationProjectScopeTitle));

        internal static string AssignLocationStalePrompt => GetString(nameof(AssignLocationStalePrompt));

        internal static string LocationBreakdownButtonText => GetString(nameof(LocationBreakdownButtonText));

        internal static string LocationBreakdownDisplayNameFormat => GetString(nameof(LocationBreakdownDisplayNameFormat));

        internal static string LocationConfigurationButtonText => GetString(nameof(LocationConfigurationButtonText));

        internal static string LocationConfigurationDisplayName => GetString(nameof(LocationConfigurationDisplayName));

        internal static string PlacePointsDisplayName => GetString(nameof(PlacePointsDisplayName));

        internal static string PointCoordinateSystemButtonText => GetString(nameof(PointCoordinateSystemButtonText));

        internal static string PointCoordinateSystemDisplayNameFormat => GetString(nameof(PointCoordinateSystemDisplayNameFormat));

        internal static string PointManagerButtonText => GetString(nameof(PointManagerButtonText));

        internal static string PointManagerDisplayNameFormat => GetString(nameof(PointManagerDisplayNameFormat));

        /// <summary>
        /// The four Section labels, Back, Front, Left and Right, are four independent keys; a
        /// missing entry affects only the one property that looks it up.
        /// </summary>
        internal static string SectionBackLabel => GetString(nameof(SectionBackLabel));

        internal static string SectionFrontLabel => GetString(nameof(SectionFrontLabel));

        internal static string SectionLeftLabel => GetString(nameof(SectionLeftLabel));

        internal static string SectionRightLabel => GetString(nameof(SectionRightLabel));

        internal static string SheetAssignmentButtonText => GetString(nameof(SheetAssignmentButtonText));

        internal static string SheetAssignmentDisplayName => GetString(nameof(SheetAssignmentDisplayName));

        internal static string SheetAssignmentMultiplePackagesCaption => GetString(nameof(SheetAssignmentMultiplePackagesCaption));

        internal static string SheetAssignmentMultiplePackagesMessage => GetString(nameof(SheetAssignmentMultiplePackagesMessage));

        internal static string SheetAssignmentPickElementsPrompt => GetString(nameof(SheetAssignmentPickElementsPrompt));

        internal static string SheetAssignmentPickPackagePrompt => GetString(nameof(SheetAssignmentPickPackagePrompt));

        /// <summary>
        /// The keys from here to the end are not in alphabetical order; that is harmless, because
        /// lookup goes by the key string and the position of a member in the class plays no part.
        /// </summary>
        internal static string ViewNotFoundConfirmFormat => GetString(nameof(ViewNotFoundConfirmFormat));

        internal static string NoTitleBlockTag => GetString(nameof(NoTitleBlockTag));

        /// <summary>
        /// WorkbookSheetsFileFilterFormat is returned as the stored text; this class neither fills
        /// its placeholders nor checks the text's shape.
        /// </summary>
        internal static string WorkbookSheetsFileFilterFormat => GetString(nameof(WorkbookSheetsFileFilterFormat));

        internal static string UnassignedScopeBox => GetString(nameof(UnassignedScopeBox));

        internal static string SheetAssignmentEmptyPackagesQuestion => GetString(nameof(SheetAssignmentEmptyPackagesQuestion));

        /// <summary>
        /// SheetAssignmentRefreshSheetsQuestion and SheetAssignmentEmptyPackagesQuestion above are
        /// text only; how an answer to either question is handled is not decided in this class.
        /// </summary>
        internal static string SheetAssignmentRefreshSheetsQuestion => GetString(nameof(SheetAssignmentRefreshSheetsQuestion));

        internal static string SheetMultipleLevelsText => GetString(nameof(SheetMultipleLevelsText));
    }
}
