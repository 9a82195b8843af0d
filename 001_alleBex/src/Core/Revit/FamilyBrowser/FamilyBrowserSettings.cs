namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// The family browser's library settings as the custom library dialog edits them: the user's
    /// own library folder, whether the installed library is left out, and the captions of the
    /// custom columns. They live in the session's user settings.
    /// </summary>
    internal sealed class FamilyBrowserSettings
    {
        internal static FamilyBrowserSettings Current { get; } = new FamilyBrowserSettings();

        private FamilyBrowserSettings()
        {
        }

        private static GlobalUserSettingsDataBase UserSettings => GlobalUserSettingsDataBase.Get();

        internal string CustomLibraryPath
        {
            get => UserSettings.FamilyFolder;
            set => UserSettings.FamilyFolder = value;
        }

        internal bool DisableDefaultLibrary
        {
            get => UserSettings.ExcludeLocalFamilyFolder;
            set => UserSettings.ExcludeLocalFamilyFolder = value;
        }

        /// <summary>The remembered captions of the five custom columns (Custom1 to Custom5).</summary>
        internal FamilyBrowserRememberedData CustomColumnNames => UserSettings.FamilyBrowser;
    }
}
