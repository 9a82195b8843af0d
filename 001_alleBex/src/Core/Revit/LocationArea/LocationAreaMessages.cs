namespace alleBex.Core.Revit.LocationArea
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The messages of the location area rows.
    /// They are read from the add-in's resources, which are not part of this build, so each
    /// one is not found and reads as null.
    /// </summary>
    internal static class LocationAreaMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.LocationArea.LocationAreaMessages", typeof(LocationAreaMessages).Assembly));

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

        internal static string ScopeBoxNotFound => GetString(nameof(ScopeBoxNotFound));
    }
}
