/*
 * Supplies the point manager's texts from the embedded resource set named for this class. Every
 * property passes its own name to GetString, which asks the shared ResourceManager for that entry
 * in Culture. Each read is a fresh lookup, so a property's name must match its key exactly.
 */
namespace alleBex.Core.Revit.Points.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the point manager: its selection scopes, origin caption, save, export and
    /// processing messages.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created on first use by the ResourceManager property and kept for later reads.
        /// </summary>
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Points.Forms.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// When left null, ResourceManager falls back to the current UI culture of the thread.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Unlike the other resource classes of the add-in, the result is not replaced by an empty
        /// string, so a key absent from the resources comes back as null.
        /// </summary>
        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string AllPoints => GetString(nameof(AllPoints));

        internal static string CoordinateSystemNote => GetString(nameof(CoordinateSystemNote));

        internal static string CoordinateSystemPrefix => GetString(nameof(CoordinateSystemPrefix));

        internal static string ExportFailed => GetString(nameof(ExportFailed));

        internal static string MissingPlacedPoints => GetString(nameof(MissingPlacedPoints));

        /// <summary>
        /// Lower-case names stay as they are, since nameof makes them the lookup key.
        /// </summary>
        internal static string noSurveyPoint => GetString(nameof(noSurveyPoint));

        internal static string operationCompleteFail => GetString(nameof(operationCompleteFail));

        internal static string PointManagerTitle => GetString(nameof(PointManagerTitle));

        internal static string PointOrigin => GetString(nameof(PointOrigin));

        internal static string PointProcessingErrors => GetString(nameof(PointProcessingErrors));

        internal static string pointsFilled => GetString(nameof(pointsFilled));

        internal static string ProcessingComplete => GetString(nameof(ProcessingComplete));

        internal static string SavePointsInfo => GetString(nameof(SavePointsInfo));

        internal static string SavePointsTitle => GetString(nameof(SavePointsTitle));

        internal static string SelectedLayer => GetString(nameof(SelectedLayer));

        internal static string SelectedType => GetString(nameof(SelectedType));

        internal static string SelectionScope => GetString(nameof(SelectionScope));

        internal static string selectPointsOfSameHost => GetString(nameof(selectPointsOfSameHost));
    }
}
