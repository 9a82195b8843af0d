/*
 * Reads each text by its property's name from a ResourceManager created on first use, under
 * Culture, or under the thread's UI culture when Culture is null.
 */
namespace alleBex.Core.Revit.Reporting.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the tables configuration dialog. They are read from the add-in's resources (UIResources.resx beside this class).
    /// </summary>
    internal static class UIResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.Properties.UIResources", typeof(UIResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string ClearCacheMessage => GetString(nameof(ClearCacheMessage));

        internal static string LocalTablePrefix => GetString(nameof(LocalTablePrefix));

        /// <summary>
        /// TablesConfigurationDialog shows this as an error when the edit button is clicked while
        /// no table is focused in the grid.
        /// </summary>
        internal static string SelectTable => GetString(nameof(SelectTable));

        internal static string TableInfoFormat => GetString(nameof(TableInfoFormat));
    }
}
