using System.IO;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Where the user's filters and the pane's remembered data are kept: the filters in a file of
    /// their own in the add-in's settings folder, the remembered data with the user's settings.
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
        /// The pane's part of the user's settings once they are loaded; before that (or without
        /// them) a file of its own, loaded on first use; a missing or unreadable file gives fresh
        /// data.
        /// </summary>
        internal static SelectionFilterRememberedData GetRememberedData()
        {
            GlobalUserSettingsDataBase settings = GlobalUserSettingsDataBase.Get();
            if (settings != null)
            {
                return settings.SelectionFilter ??= new SelectionFilterRememberedData();
            }

            return rememberedData ??= (File.Exists(RememberedDataFilePath)
                ? SerializationExtensions.Deserialize<SelectionFilterRememberedData>(File.ReadAllText(RememberedDataFilePath), true, true)
                : null) ?? new SelectionFilterRememberedData();
        }

        /// <summary>
        /// Writes the remembered data back: with the user's settings when they are loaded, else to
        /// its own file.
        /// </summary>
        internal static void SaveRememberedData()
        {
            GlobalUserSettingsDataBase settings = GlobalUserSettingsDataBase.Get();
            if (settings != null)
            {
                GlobalUserSettingsDataBase.SaveData(settings);
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(RememberedDataFilePath));
            File.WriteAllText(RememberedDataFilePath, SerializationExtensions.Serialize(GetRememberedData()));
        }
    }
}
