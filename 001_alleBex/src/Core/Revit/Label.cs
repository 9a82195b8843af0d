namespace alleBex.Core.Revit
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of a grid's export to a reporting table (the table choice, the confirmation and the
    /// result) and of its unique-value check, read from the add-in's resources (Label.resx).
    /// </summary>
    internal static class Label
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Label", typeof(Label).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string SelectTableTitle => GetString(nameof(SelectTableTitle));

        internal static string TableHasDataWarning => GetString(nameof(TableHasDataWarning));

        internal static string ExportToTableConfirm => GetString(nameof(ExportToTableConfirm));

        internal static string ExportToTableSucceeded => GetString(nameof(ExportToTableSucceeded));

        internal static string DuplicateValue => GetString(nameof(DuplicateValue));
    }
}
