namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The names under which the data profile configurations are shown in the configuration
    /// exchange.
    /// </summary>
    internal sealed class ConfigurationDisplayName
    {
        /// <summary>
        /// The display name of a data profile.
        /// </summary>
        public string Profile => CoreResources.DataProfileConfigurationDisplayName;
    }
}
