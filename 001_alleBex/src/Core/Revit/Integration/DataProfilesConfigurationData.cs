using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Integration.DataProfiles;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Provides configuration properties for the data profiles framework.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ExternalIntegrationConfigurationData")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class DataProfilesConfigurationData : ConfigurationDataBase, IBatchableConfigurationProvider
    {
        /// <summary>
        /// Gets or sets the collection of data profile definitions.
        /// </summary>
        public DataProfileDefinition[] Definitions { get; set; } = Array.Empty<DataProfileDefinition>();

        /// <summary>
        /// Gets the Revit schema GUID.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid(DataProfileConstants.BatchPropertyManagerSchemaGuid);

        /// <summary>
        /// Gets the Revit schema field name.
        /// </summary>
        internal override string RevitFieldName => DataProfileConstants.BatchPropertyManagerSchemaFieldName;

        /// <summary>
        /// Returns the component configuration form instance.
        /// </summary>
        /// <returns>
        /// Returns the configuration form instance for data profiles.
        /// </returns>
        internal override ICommandInfo GetCommandInfo() => new Forms.DataProfilesConfiguration();

        /// <summary>
        /// Returns the default data profiles configuration data.
        /// </summary>
        internal override string DefaultConfigurationData => ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), DataProfileResources.DefaultConfiguration));

        /// <summary>
        /// Returns a collection of the current definitions for use in batch management.
        /// </summary>
        /// <returns>
        /// Returns a <see cref="IEnumerable{IBatchableConfiguration}" /> container containing definitions.
        /// </returns>
        public IEnumerable<IBatchableConfiguration> GetBatchableConfigurationItems()
        {
            // Definitions is returned as-is rather than copied, so callers see the live array. It
            // starts out empty rather than null, so enumerating it before any load yields nothing
            // instead of throwing.
            return Definitions;
        }

        /// <summary>
        /// Sets the definitions to the provided collection of batchable configuration items.
        /// </summary>
        /// <param name="batchableConfigurationItems">The <see cref="IEnumerable{IBatchableConfiguration}" /> collection of batchable configuration items to deserialize to locally stored collection.</param>
        public void SetBatchableConfigurationItems(IEnumerable<IBatchableConfiguration> batchableConfigurationItems)
        {
            // Every item must be a DataProfileDefinition or Cast throws InvalidCastException when
            // ToArray runs. ToArray snapshots the sequence, so later changes to the source do not
            // reach Definitions.
            Definitions = batchableConfigurationItems.Cast<DataProfileDefinition>().ToArray();
        }

        /// <summary>
        /// Deserializes the batched configuration item into its concrete implementation from XML.
        /// </summary>
        /// <param name="data">The batched configuration item to deserialize.</param>
        /// <returns>
        /// Returns an instance of <see cref="IBatchableConfiguration" /> containing the deserialized configuration.
        /// </returns>
        public IBatchableConfiguration DeserializeBatchableConfigurationItem(string data)
        {
            // The attached and restricted property handlers from the base class are passed
            // through, so batch items are read with the same rules as the stored configuration.
            return SerializationExtensions.Deserialize<DataProfileDefinition>(data, DeserializeAttachedProperties, DeserializeRestrictedProperties);
        }

        /// <summary>
        /// Returns an error message should any validation checks fail on the controlled items before batch processing execution.
        /// </summary>
        /// <returns>
        /// Returns a <see cref="string" /> error message should a validation failure occur.<br />
        /// Returns <see langword="null" /> if all validation checks pass.
        /// </returns>
        internal string JoinDefinitionNames()
        {
            // The name check comes first: an unnamed profile is reported even when the general
            // profile is also missing. Only one error is returned per call.
            if (GetBatchableConfigurationItems().Any(item => string.IsNullOrWhiteSpace(((DataProfileDefinition)item).Name)))
            {
                // The message is built from resources in the form prefix, field label, full stop,
                // then a new line and the reason, for example "Invalid item: Name.\nName cannot be
                // empty".
                string error = $"{CoreResources.InvalidBatchItemPrefix} {CoreResources.DataProfileName}.{Environment.NewLine}{CoreResources.DataProfileNameCannotBeEmpty}";
                DataProfileDefinition definition = null;

                return error + definition.ResolveColumnCaption(item => item.Name);
            }

            // The general profile is the one of type EverythingElse. At least one must exist, so
            // an empty definition list fails this check. Null means every check passed.
            return !GetBatchableConfigurationItems().Any(item => ((DataProfileDefinition)item).Type == DataProfileType.EverythingElse) ? CoreResources.MissingGenericDataProfileDefinition : null;
        }
    }
}
