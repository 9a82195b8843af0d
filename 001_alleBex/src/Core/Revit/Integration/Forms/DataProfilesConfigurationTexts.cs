using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Integration.DataProfiles;

namespace alleBex.Core.Revit.Integration.Forms
{
    /// <summary>
    /// The title of the profiles group of the data profiles form.
    /// </summary>
    internal sealed class ProfilesGroupTitle
    {
        public string Value => CoreResources.ProfilesGroupTitle;
    }

    /// <summary>
    /// The title, icon and help link of the data profiles form: those of the data profiles command.
    /// </summary>
    internal sealed class DataProfilesConfigurationResources
    {
        public string Title => DataProfileResources.IntegrationTooltip;

        public Stream Icon => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), DataProfileResources.DataProfileIcon);

        public string HelpLink => DataProfileResources.IntegrationHelpText;
    }

    /// <summary>
    /// Texts of the data profiles form kept with the add-in's core texts.
    /// </summary>
    internal static class EmbeddedCoreText
    {
        internal static class DataProfile
        {
            /// <summary>
            /// The caption of the fields group while no profile is focused.
            /// </summary>
            internal static string FieldsGroupConfiguration => CoreResources.FieldsGroupConfiguration;
        }
    }

    /// <summary>
    /// The display texts of the field data types.
    /// </summary>
    internal static class ProfileConstant
    {
        internal static class FieldDataTypeDisplay
        {
            internal static string IfcDataTypeDisplay => CoreResources.IfcDataTypeDisplay;

            internal static string TxtDataTypeDisplay => CoreResources.TxtDataTypeDisplay;

            internal static string CsvDataTypeDisplay => CoreResources.CsvDataTypeDisplay;

            internal static string JsonDataTypeDisplay => CoreResources.JsonDataTypeDisplay;

            internal static string XmlDataTypeDisplay => CoreResources.XmlDataTypeDisplay;
        }
    }

    /// <summary>
    /// The special parameter names a field can be built from.
    /// </summary>
    internal static class ProfileUtils
    {
        /// <summary>
        /// Each special parameter key (the constants of <see cref="API.SpecialParameterNameKeys"/>),
        /// offered by its key.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, string> AvailableSpecialParameter { get; } =
            typeof(API.SpecialParameterNameKeys).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(field => field.IsLiteral && field.FieldType == typeof(string))
                .Select(field => (string)field.GetRawConstantValue())
                .Distinct()
                .ToDictionary(key => key, key => key);
    }

    /// <summary>
    /// The empty field list the fields grid shows while no profile is focused.
    /// </summary>
    internal static class DataProfileFieldHolder
    {
        internal static BindingList<DataProfileFieldDefinition> DataProfileFields { get; } = new BindingList<DataProfileFieldDefinition>();
    }
}
