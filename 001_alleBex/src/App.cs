namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the Place Points command.
    /// They are read from the add-in's resources, which are not part of this build, so each
    /// one is not found and reads as null.
    /// </summary>
    internal static class App
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.App", typeof(App).Assembly));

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

        internal static string PlacingPointsAtLeastTwoGridMessage => GetString(nameof(PlacingPointsAtLeastTwoGridMessage));
    }
}
