namespace alleBex.Core.Revit.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the location area view and sheet generation: name prefixes, the name and
    /// number conflict questions and the missing value message.
    /// They are read from the add-in's resources, which are not part of this build, so each
    /// one is not found and reads as null.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Resources.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            try
            {
                return ResourceManager.GetString(name, Culture);
            }
            catch (MissingManifestResourceException)
            {
                // The add-in's resources are not part of this build: a name is simply not found.
                return null;
            }
        }

        internal static string ElevationNamePrefix => GetString(nameof(ElevationNamePrefix));

        internal static string LocationAreaTitle => GetString(nameof(LocationAreaTitle));

        internal static string MissingParameterValueFormat => GetString(nameof(MissingParameterValueFormat));

        internal static string ReplaceSheetFormat => GetString(nameof(ReplaceSheetFormat));

        internal static string ReplaceViewMessage => GetString(nameof(ReplaceViewMessage));

        internal static string SectionNamePrefix => GetString(nameof(SectionNamePrefix));

        internal static string SheetNumberConflictCaption => GetString(nameof(SheetNumberConflictCaption));

        internal static string SheetNumberExistsFormat => GetString(nameof(SheetNumberExistsFormat));

        internal static string ViewNameConflictCaption => GetString(nameof(ViewNameConflictCaption));

        internal static string ViewNameExistsFormat => GetString(nameof(ViewNameExistsFormat));
    }
}
