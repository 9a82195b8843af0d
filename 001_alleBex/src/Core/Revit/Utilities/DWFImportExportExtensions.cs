using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The DWF export options of the model data export.
    /// </summary>
    internal static class DWFImportExportExtensions
    {
        /// <summary>
        /// Revit's default DWF export options, which the options page's reset button restores.
        /// </summary>
        internal static DWFExportOptions GetDefaultExportOptions() => new DWFExportOptions();
    }
}
