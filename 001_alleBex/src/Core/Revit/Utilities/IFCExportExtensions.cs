using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The IFC export options of the model data export.
    /// </summary>
    internal static class IFCExportExtensions
    {
        /// <summary>
        /// Revit's default IFC export options, which the options page's reset button restores.
        /// </summary>
        internal static IFCExportOptions GetDefaultExportOptions() => new IFCExportOptions();
    }
}
