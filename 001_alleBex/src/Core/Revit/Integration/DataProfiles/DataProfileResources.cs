namespace alleBex.Core.Revit.Integration.DataProfiles
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the data profiles command and the names of its embedded resources (icon, default configuration). They are read from the add-in's resources (DataProfileResources.resx beside this class).
    /// </summary>
    internal static class DataProfileResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Integration.DataProfiles.DataProfileResources", typeof(DataProfileResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string IntegrationButtonLabel => GetString(nameof(IntegrationButtonLabel));

        internal static string IntegrationTooltip => GetString(nameof(IntegrationTooltip));

        internal static string IntegrationHelpText => GetString(nameof(IntegrationHelpText));

        internal static string DataProfileIcon => GetString(nameof(DataProfileIcon));

        internal static string DefaultConfiguration => GetString(nameof(DefaultConfiguration));
    }
}
