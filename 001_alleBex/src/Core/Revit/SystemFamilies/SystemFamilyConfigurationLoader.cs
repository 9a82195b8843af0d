using System;
using System.IO;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// Reads the system family configuration from its file and makes it the one in use.
    /// </summary>
    internal static class SystemFamilyConfigurationLoader
    {
        /// <summary>
        /// True when the file was read; the file is then remembered in the settings. A missing or
        /// unreadable file leaves the configuration in use as it was (and shows why when asked).
        /// </summary>
        internal static bool Load(string fileName, bool showErrors)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    throw new FileNotFoundException(fileName, fileName);
                }

                SystemTypeConfiguration configuration = SerializationExtensions.Deserialize<SystemTypeConfiguration>(File.ReadAllText(fileName), true, false);
                if (configuration == null)
                {
                    return false;
                }

                SystemTypeConfiguration.Current = configuration;
                new SystemFamilySettings().ConfigurationFilePath = fileName;
                return true;
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    Dialogs.ShowError(string.Concat(Properties.Resources.SystemFamilyConfigurationNotLoadedMessage, fileName, Environment.NewLine, ex.Message), null);
                }

                return false;
            }
        }
    }
}
