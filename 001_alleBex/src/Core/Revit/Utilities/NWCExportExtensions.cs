using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The NWC export options of the model data export.
    /// </summary>
    internal static class NWCExportExtensions
    {
        /// <summary>
        /// Revit's default NWC export options, which the options page's reset button restores.
        /// </summary>
        internal static NavisworksExportOptions GetDefaultExportOptions() => new NavisworksExportOptions();
    }
}
