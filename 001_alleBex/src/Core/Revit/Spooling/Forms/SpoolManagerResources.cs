/*
 * Serves the spool manager's texts by name from an embedded resource set that is created on first
 * use, then looked up in the chosen culture. A name with no entry gives an empty string rather
 * than null.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of this feature, read from the add-in's resources.
    /// </summary>
    internal static class SpoolManagerResources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The manager is made on the first read and kept in the static field, so every later
        /// lookup reuses it.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Spooling.Forms.SpoolManagerResources", typeof(SpoolManagerResources).Assembly));

        /// <summary>
        /// While this is null, lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string SheetConditionAssigned => GetString("SheetConditionAssigned");

        internal static string SheetConditionUnassigned => GetString("SheetConditionUnassigned");

        internal static string TitleBlockLabel => GetString("TitleBlockLabel");

        internal static string UnableToSetFormat => GetString("UnableToSetFormat");
    }
}
