/*
 * Each property fetches the message of its own name from one ResourceManager, made on first use,
 * in the culture set on Culture.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The messages of the reports dialog. They are read from the add-in's resources (Res.resx beside this class).
    /// </summary>
    internal static class Res
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name must match the embedded resources' full name, or lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.Res", typeof(Res).Assembly));

        /// <summary>
        /// Left null, lookups use the thread's current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Null when no resource has this name.
            return ResourceManager.GetString(name, Culture);
        }

        internal static string AddReport_Profile => GetString(nameof(AddReport_Profile));

        internal static string Message_ReportPreview_SelectOnly => GetString(nameof(Message_ReportPreview_SelectOnly));

        internal static string Message_SelectAtLeastOneReport => GetString(nameof(Message_SelectAtLeastOneReport));
    }
}
