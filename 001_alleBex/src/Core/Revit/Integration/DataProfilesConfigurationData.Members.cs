using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Integration
{
    public partial class DataProfilesConfigurationData
    {
        /// <summary>
        /// Batch items are read with their namespaces removed, so items exported from another
        /// version still read.
        /// </summary>
        private static bool DeserializeAttachedProperties => true;

        /// <summary>
        /// A batch item that cannot be read raises its error rather than reading as nothing.
        /// </summary>
        private static bool DeserializeRestrictedProperties => false;

        /// <summary>
        /// The data profiles configuration of the active document.
        /// </summary>
        internal static DataProfilesConfigurationData Instance => DocumentProvider.ActiveDocument.LoadConfiguration<DataProfilesConfigurationData>();

        /// <summary>
        /// Only data profiles belong to this configuration.
        /// </summary>
        public bool IsForBatchableConfigurationType(IBatchableConfiguration item) => item is DataProfileDefinition;

        /// <summary>
        /// The full name of the settings file the data profiles are kept in.
        /// </summary>
        internal string GetProfilesFileFullName() => this.SerializeConfiguration();

        /// <summary>
        /// The names of the profiles of the given direction, sorted and joined by commas.
        /// </summary>
        internal string GetSchemaList(ProfileDirection direction) =>
            string.Join(", ", Definitions.Where(profile => profile.Direction == direction).Select(profile => profile.Name).OrderBy(name => name, StringComparer.Ordinal));

        /// <summary>
        /// The names of the document's profiles of the given direction that start with the given
        /// prefix, sorted, after the text that stands for no profile when one is given.
        /// </summary>
        internal static string[] GetProfileNames(Document document, ProfileDirection direction, string namePrefix, string notSpecifiedText = null) =>
            document.GetProfilesNames(direction, notSpecifiedText)
                    .Where(name => name == notSpecifiedText || name.StartsWith(namePrefix ?? "", StringComparison.Ordinal))
                    .ToArray();
    }
}
