namespace alleBex.Core.Revit.Integration.DataProfiles
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the data profiles command and the names of its embedded resources (icon, default configuration). They are read from the add-in's resources, which are not part of this build, so each
    /// one is not found and reads as null.
    /// </summary>
    internal static class DataProfileResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Integration.DataProfiles.DataProfileResources", typeof(DataProfileResources).Assembly));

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

        internal static string IntegrationButtonLabel => GetString(nameof(IntegrationButtonLabel));

        internal static string IntegrationTooltip => GetString(nameof(IntegrationTooltip));

        internal static string IntegrationHelpText => GetString(nameof(IntegrationHelpText));

        internal static string DataProfileIcon => GetString(nameof(DataProfileIcon));

        internal static string DefaultConfiguration => GetString(nameof(DefaultConfiguration));
    }
}
