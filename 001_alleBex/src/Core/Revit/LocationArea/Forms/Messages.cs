namespace alleBex.Core.Revit.LocationArea.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The message formats of the location configuration and the name conflict dialog.
    /// They are read from the add-in's resources.
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.LocationArea.Forms.Messages", typeof(Messages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string LOCATION_STATUS_FORMAT => GetString(nameof(LOCATION_STATUS_FORMAT));

        internal static string NAME_CONFLICT_TITLE_FORMAT => GetString(nameof(NAME_CONFLICT_TITLE_FORMAT));

        internal static string SELECTED_LOCATION_STATUS_FORMAT => GetString(nameof(SELECTED_LOCATION_STATUS_FORMAT));
    }
}
