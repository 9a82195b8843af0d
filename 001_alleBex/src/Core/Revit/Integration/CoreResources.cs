/*
 * Serves the data profiles configuration's localized texts from the assembly's embedded resources
 * through one lazily created resource manager. Each property reads the resource whose key equals
 * its own member name, so the two must match. Culture picks the language; left null, lookups
 * follow the current UI culture.
 */
namespace alleBex.Core.Revit.Integration
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The validation messages of the data profiles configuration. They are read from the add-in's resources (CoreResources.resx beside this class).
    /// </summary>
    internal static class CoreResources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created on first read and kept; the base name must match the embedded resource's full
        /// name, or lookups throw a missing-resource exception.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Integration.CoreResources", typeof(CoreResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Gives null when no resource carries the name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// The key comes from nameof, so renaming a property changes the resource it reads.
        /// </summary>
        internal static string InvalidBatchItemPrefix => GetString(nameof(InvalidBatchItemPrefix));

        internal static string DataProfileName => GetString(nameof(DataProfileName));

        internal static string DataProfileNameCannotBeEmpty => GetString(nameof(DataProfileNameCannotBeEmpty));

        internal static string MissingGenericDataProfileDefinition => GetString(nameof(MissingGenericDataProfileDefinition));

        internal static string DataProfileConfigurationDisplayName => GetString(nameof(DataProfileConfigurationDisplayName));

        internal static string ProfilesGroupTitle => GetString(nameof(ProfilesGroupTitle));

        internal static string FieldsGroupConfiguration => GetString(nameof(FieldsGroupConfiguration));

        internal static string IfcDataTypeDisplay => GetString(nameof(IfcDataTypeDisplay));

        internal static string TxtDataTypeDisplay => GetString(nameof(TxtDataTypeDisplay));

        internal static string CsvDataTypeDisplay => GetString(nameof(CsvDataTypeDisplay));

        internal static string JsonDataTypeDisplay => GetString(nameof(JsonDataTypeDisplay));

        internal static string XmlDataTypeDisplay => GetString(nameof(XmlDataTypeDisplay));
    }
}
