namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// The user's run alignment and spacing preferences, kept in the global user settings.
    /// </summary>
    internal sealed class RunAlignmentSettings
    {
        public static RunAlignmentSettings Current { get; } = new RunAlignmentSettings();

        /// <summary>
        /// Whether alignment goes on run after run until the user stops it. It lives for the
        /// session only and is not stored with the preferences.
        /// </summary>
        public static bool IsContinuous { get; set; }

        public AlignmentAndSpacingPreferences Get() => GlobalUserSettingsDataBase.Get().AlignmentAndSpacingPreferences;

        /// <summary>
        /// Puts the preferences into the global user settings and writes them to the user's
        /// settings file.
        /// </summary>
        public void StoreUserPreferences(AlignmentAndSpacingPreferences preferences)
        {
            GlobalUserSettingsDataBase settings = GlobalUserSettingsDataBase.Get();
            settings.AlignmentAndSpacingPreferences = preferences;
            GlobalUserSettingsDataBase.SaveData(settings);
        }
    }
}
