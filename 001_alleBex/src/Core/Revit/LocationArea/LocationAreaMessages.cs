namespace alleBex.Core.Revit.LocationArea
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The messages of the location area rows.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class LocationAreaMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.LocationArea.LocationAreaMessages", typeof(LocationAreaMessages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string ScopeBoxNotFound => GetString(nameof(ScopeBoxNotFound));
    }
}
