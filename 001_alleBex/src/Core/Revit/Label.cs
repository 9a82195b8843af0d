namespace alleBex.Core.Revit
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of a grid's export to a reporting table (the table choice, the confirmation and the
    /// result) and of its unique-value check. They are read from the add-in's resources, which are
    /// not part of this build, so a text that is not there reads as empty.
    /// </summary>
    internal static class Label
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Label", typeof(Label).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            try
            {
                return ResourceManager.GetString(name, Culture) ?? string.Empty;
            }
            catch (MissingManifestResourceException)
            {
                // The add-in's resources are not part of this build: a name is simply not found.
                return string.Empty;
            }
        }

        internal static string SelectTableTitle => GetString(nameof(SelectTableTitle));

        internal static string TableHasDataWarning => GetString(nameof(TableHasDataWarning));

        internal static string ExportToTableConfirm => GetString(nameof(ExportToTableConfirm));

        internal static string ExportToTableSucceeded => GetString(nameof(ExportToTableSucceeded));

        internal static string DuplicateValue => GetString(nameof(DuplicateValue));
    }
}
