/*
 * Reads this feature's localized texts by name from the assembly's embedded Properties.Resources
 * table, creating the resource manager on first use.
 */
namespace alleBex.Mechanical.Revit.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of this feature, read from the add-in's resources (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name must match the embedded resource's full name, or lookups throw instead of
        /// returning text.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Mechanical.Revit.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Left null, lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // A name absent from the resources gives an empty string, so callers never get null.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string Service => GetString("Service");

        internal static string EditService => GetString("EditService");
    }
}
