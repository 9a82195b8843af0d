/*
 * Adds the framework screens' texts to the partial Properties.Resources class. Each property reads
 * the entry whose key is its own name through the GetString declared in Resources.cs. That method
 * returns an empty string for a key the resource set lacks.
 */
namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the framework's own screens (progress, configuration exchange, selection).
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// The exchange command's button caption; the next property gives its help URL, also read
        /// as plain text.
        /// </summary>
        internal static string ConfigurationExchangeButtonText => GetString(nameof(ConfigurationExchangeButtonText));

        internal static string ConfigurationExchangeHelpUrl => GetString(nameof(ConfigurationExchangeHelpUrl));

        internal static string DependencyErrorFormat => GetString(nameof(DependencyErrorFormat));

        internal static string ElapsedTimeMessage => GetString(nameof(ElapsedTimeMessage));

        internal static string ExchangeFileDescription => GetString(nameof(ExchangeFileDescription));

        /// <summary>
        /// Like the other Format entries here, this text comes back as stored, and no values are
        /// put into it here.
        /// </summary>
        internal static string ExchangeFileFilterFormat => GetString(nameof(ExchangeFileFilterFormat));

        internal static string ExistingEntryMessage => GetString(nameof(ExistingEntryMessage));

        internal static string ExportSelectedCaption => GetString(nameof(ExportSelectedCaption));

        internal static string ExportedParameterElementMessage => GetString(nameof(ExportedParameterElementMessage));

        internal static string ExportingElementMessage => GetString(nameof(ExportingElementMessage));

        internal static string ExportingElementsMessage => GetString(nameof(ExportingElementsMessage));

        internal static string ExportingParameterElementMessage => GetString(nameof(ExportingParameterElementMessage));

        internal static string ExportingParametersMessage => GetString(nameof(ExportingParametersMessage));

        internal static string ImportFailedMessage => GetString(nameof(ImportFailedMessage));

        internal static string ImportSelectedCaption => GetString(nameof(ImportSelectedCaption));

        internal static string ImportSelectedEntriesNotice => GetString(nameof(ImportSelectedEntriesNotice));

        internal static string ImportedEntriesCountFormat => GetString(nameof(ImportedEntriesCountFormat));

        internal static string NoEntriesInFileMessage => GetString(nameof(NoEntriesInFileMessage));

        internal static string NoEntriesSelectedMessage => GetString(nameof(NoEntriesSelectedMessage));

        internal static string OfMessage => GetString(nameof(OfMessage));

        /// <summary>
        /// A text entry whose key matches the name of the .NET exception type; reading it neither
        /// creates nor throws an exception.
        /// </summary>
        internal static string OperationCanceledException => GetString(nameof(OperationCanceledException));

        internal static string OverwriteExistingEntriesQuestion => GetString(nameof(OverwriteExistingEntriesQuestion));

        /// <summary>
        /// The lower-case start is kept because nameof turns the property name into the lookup key.
        /// </summary>
        internal static string alleBexParamExportMessage => GetString(nameof(alleBexParamExportMessage));
    }
}
