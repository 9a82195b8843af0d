namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The texts of the export destinations that come with the add-in.
    /// </summary>
    internal static class PersonalizableExportOptionsInfo
    {
        /// <summary>
        /// The name of the destination that copies each published file into a folder.
        /// </summary>
        internal static string ModelDataSwitcherExporterName => Resources.ModelDataSwitcherExporterName;
    }
}
