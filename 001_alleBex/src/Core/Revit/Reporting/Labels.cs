/*
 * Each text property passes its own name, through nameof, to GetString. GetString asks a
 * ResourceManager built on first read for that key under the shared Culture, and the result is
 * returned exactly as stored.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The descriptions of the report functions and their messages. They are read from the add-in's resources (Labels.resx beside this class).
    /// </summary>
    internal static class Labels
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Built once, on first access, and then reused; the base name must match the embedded
        /// resource name, or the first lookup throws MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.Labels", typeof(Labels).Assembly));

        /// <summary>
        /// Applies to every property here. When it is left null, lookups follow the current
        /// thread's UI culture, and a key missing in that culture falls back to the neutral
        /// resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Returns null for a name that has no entry, so a caller that passes a misspelled name
            // gets null rather than an error.
            return ResourceManager.GetString(name, Culture);
        }

        internal static string AlmostEqualFunctionDescriptionFormat => GetString(nameof(AlmostEqualFunctionDescriptionFormat));

        internal static string DataTableLastUpdatedDescription => GetString(nameof(DataTableLastUpdatedDescription));

        internal static string DataTableMetadataDescriptionSummary => GetString(nameof(DataTableMetadataDescriptionSummary));

        internal static string DataTableSummaryDescriptionFormat => GetString(nameof(DataTableSummaryDescriptionFormat));

        internal static string GetReportVariableFunctionDescriptionFormat => GetString(nameof(GetReportVariableFunctionDescriptionFormat));

        internal static string NumericDataTypeDescription => GetString(nameof(NumericDataTypeDescription));

        internal static string SetReportVariableFunctionDescriptionFormat => GetString(nameof(SetReportVariableFunctionDescriptionFormat));

        internal static string StringDataTypeDescription => GetString(nameof(StringDataTypeDescription));

        internal static string TableDoesNotExist => GetString(nameof(TableDoesNotExist));

        internal static string TableNameRequired => GetString(nameof(TableNameRequired));

        internal static string TableNameDuplicateFormat => GetString(nameof(TableNameDuplicateFormat));

        internal static string DocumentReadOnly => GetString(nameof(DocumentReadOnly));

        internal static string TablesCheckedOutFormat => GetString(nameof(TablesCheckedOutFormat));

        internal static string TablesButtonText => GetString(nameof(TablesButtonText));

        internal static string TablesDescription => GetString(nameof(TablesDescription));

        internal static string DefaultTableName => GetString(nameof(DefaultTableName));

        internal static string RelationshipIncomplete => GetString(nameof(RelationshipIncomplete));

        internal static string RelationshipSourceNotFoundFormat => GetString(nameof(RelationshipSourceNotFoundFormat));

        /// <summary>
        /// ReportItem.Validate checks the name before the profile, so a report missing both returns
        /// this text.
        /// </summary>
        internal static string ReportNameRequired => GetString(nameof(ReportNameRequired));

        internal static string ReportFolderRequired => GetString(nameof(ReportFolderRequired));
    }
}
