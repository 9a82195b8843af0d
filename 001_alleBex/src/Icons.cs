namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of this feature, read from the add-in's resources (Icons.resx); a name that is
    /// not there reads as empty.
    /// </summary>
    internal static class Icons
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Icons", typeof(Icons).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string deck_column => GetString("deck_column");
    }
}
