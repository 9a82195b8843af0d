namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the Place Points command, read from the add-in's resources (App.resx).
    /// </summary>
    internal static class App
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.App", typeof(App).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string PlacingPointsAtLeastTwoGridMessage => GetString(nameof(PlacingPointsAtLeastTwoGridMessage));
    }
}
