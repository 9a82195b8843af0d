using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Modules.Levels
{
    /// <summary>
    /// Builds the sources of the model data export from the model's views.
    /// </summary>
    internal static class ConstructionHelper
    {
        /// <summary>
        /// The export source a view stands for: the view's unique id, which stays the same across
        /// sessions.
        /// </summary>
        internal static string ToSource(this View view) => view.UniqueId;
    }
}
