/*
 * These properties return the texts for batch export and point export. Each is read again on every
 * access by GetString, with the property's own name as the resource key. Their order has no effect
 * on lookup, but renaming one makes it read a different entry.
 */
namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the batch export of models to another folder and of the point exports.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string BatchExportButtonText => GetString(nameof(BatchExportButtonText));

        internal static string BatchExportDisplayNameFormat => GetString(nameof(BatchExportDisplayNameFormat));

        internal static string BatchExportSaveModelFirst => GetString(nameof(BatchExportSaveModelFirst));

        internal static string BatchExportSourceFolderFormat => GetString(nameof(BatchExportSourceFolderFormat));

        internal static string BatchExportNoModelsFound => GetString(nameof(BatchExportNoModelsFound));

        internal static string BatchExportTargetFolderFormat => GetString(nameof(BatchExportTargetFolderFormat));

        internal static string BatchExportSameFolderFormat => GetString(nameof(BatchExportSameFolderFormat));

        internal static string CsvPointExporterTitle => GetString(nameof(CsvPointExporterTitle));
    }
}
