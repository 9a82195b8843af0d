namespace alleBex.Core.Revit.Sheets
{
    /// <summary>
    /// The user's sheet generation settings.
    /// </summary>
    internal sealed class Settings
    {
        internal static Settings Default { get; } = new Settings();

        internal GenerateSheetSettings GenerateSheet { get; } = new GenerateSheetSettings();

        internal sealed class GenerateSheetSettings
        {
            /// <summary>
            /// Generated sheets are opened afterwards: the same user setting the location sheets
            /// use.
            /// </summary>
            internal bool OpenSheets
            {
                get => alleBex.Core.Revit.LocationArea.UserSettings.Current.OpenGeneratedSheets.Value;
                set => alleBex.Core.Revit.LocationArea.UserSettings.Current.OpenGeneratedSheets.Value = value;
            }
        }
    }
}
