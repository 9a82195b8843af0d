namespace alleBex.Core.Revit.LocationArea
{
    /// <summary>
    /// The user's choices of the location sheets, kept in the user settings: whether generated
    /// sheets are opened, and the name the last view sheet set was saved under.
    /// </summary>
    internal sealed class UserSettings
    {
        private readonly Setting<string> viewSheetSetName = new Setting<string>(nameof(ViewSheetSetName));

        internal static UserSettings Current { get; } = new UserSettings();

        /// <summary>
        /// Sheets generated for locations are opened afterwards; on at first.
        /// </summary>
        internal Setting<bool> OpenGeneratedSheets { get; } = new Setting<bool>(nameof(OpenGeneratedSheets), defaultValueGenerator: () => true);

        internal string ViewSheetSetName
        {
            get => viewSheetSetName.Value;
            set => viewSheetSetName.Value = value;
        }
    }
}
