using System.IO;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Where the user's filters and the pane's remembered data are kept.
    /// </summary>
    internal static class SelectionFilterStorage
    {
        private static SelectionFilterRememberedData rememberedData;

        /// <summary>
        /// The file holding the user's own filters, in the add-in's settings folder.
        /// </summary>
        internal static string FiltersFilePath => Path.Combine(ColorizerSettingsKey.AddinFolder, "SelectionFilters.xml");

        private static string RememberedDataFilePath => Path.Combine(ColorizerSettingsKey.AddinFolder, "SelectionFilterUserData.xml");

        /// <summary>
        /// Loaded from disk on first use and then shared; a missing or unreadable file gives fresh
        /// data.
        /// </summary>
        internal static SelectionFilterRememberedData GetRememberedData()
        {
            return rememberedData ??= (File.Exists(RememberedDataFilePath)
                ? SerializationExtensions.Deserialize<SelectionFilterRememberedData>(File.ReadAllText(RememberedDataFilePath), true, true)
                : null) ?? new SelectionFilterRememberedData();
        }

        /// <summary>
        /// Writes the remembered data back to its file.
        /// </summary>
        internal static void SaveRememberedData()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(RememberedDataFilePath));
            File.WriteAllText(RememberedDataFilePath, SerializationExtensions.Serialize(GetRememberedData()));
        }
    }
}
