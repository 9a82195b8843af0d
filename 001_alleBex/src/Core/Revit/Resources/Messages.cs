namespace alleBex.Core.Revit.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The messages of the data profile integration: missing values and the selection scope prompt. They are read from the add-in's resources, which are not part of this build, so each
    /// one is not found and reads as null.
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Resources.Messages", typeof(Messages).Assembly));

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

        internal static string MSG08_Value_Not_Provided => GetString(nameof(MSG08_Value_Not_Provided));

        internal static string SelectionScopeDialogTitle => GetString(nameof(SelectionScopeDialogTitle));
    }
}
