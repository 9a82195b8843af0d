namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The user's system family settings: the file the configuration was loaded from last.
    /// </summary>
    internal sealed class SystemFamilySettings
    {
        private static readonly Setting<string> configurationFilePath = new Setting<string>("SystemFamilyConfigurationFilePath");

        internal string ConfigurationFilePath
        {
            get => configurationFilePath.Value;
            set => configurationFilePath.Value = value;
        }
    }
}
