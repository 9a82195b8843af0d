namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// What the model data export dialog reads before it has a configuration of its own.
    /// </summary>
    internal static class ModelDataExportUtility
    {
        /// <summary>
        /// The export configuration of the active document (its defaults when the document has
        /// none stored yet).
        /// </summary>
        internal static ExportUtilityConfigurationData DefaultConfiguration => RevitConfigurationExtensions.LoadConfiguration<ExportUtilityConfigurationData>(DocumentProvider.ActiveDocument);

        /// <summary>
        /// Shown in place of the PDF options: the PDF export needs what this host does not have.
        /// </summary>
        internal static string PDFExportFormatMissingDependencyString => Resources.PDFExportFormatMissingDependency;
    }
}
