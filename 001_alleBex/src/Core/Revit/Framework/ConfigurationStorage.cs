using System;
using System.Reflection;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Keeps configurations in the user's own settings, as the start of documents that have none.
    /// </summary>
    internal static class ConfigurationStorage
    {
        /// <summary>
        /// Stores the configuration as the user's default for configurations of kind TConfiguration:
        /// its XML goes into the settings' text property named after that kind (ProjectConfigurationData
        /// into ProjectConfiguration), and the settings are written to the user's settings file.
        /// Nothing is stored when no settings are loaded.
        /// </summary>
        public static void Store<TConfiguration, TData>(GlobalUserSettingsDataBase settings, TData data)
            where TConfiguration : ConfigurationDataBase
            where TData : TConfiguration
        {
            if (settings == null)
            {
                return;
            }
            string name = typeof(TConfiguration).Name;
            if (name.EndsWith("Data", StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - "Data".Length);
            }
            PropertyInfo property = settings.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.PropertyType != typeof(string) || !property.CanWrite)
            {
                throw new InvalidOperationException(string.Format("The user settings keep no {0}.", name));
            }
            property.SetValue(settings, data == null ? null : LibraryDataFactory.Serialize<TData>(data));
            GlobalUserSettingsDataBase.SaveData(settings);
        }
    }
}
